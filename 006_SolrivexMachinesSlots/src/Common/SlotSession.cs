using System;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    public class SlotSession : IDisposable
    {
        public SlotSession(ISlotMachineInfo slotInfo, ServiceContainer container, string gameId)
        {
        }

        public void Dispose()
        {
        }
    }
}
