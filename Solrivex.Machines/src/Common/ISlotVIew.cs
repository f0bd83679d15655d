/*
 * Binds a disposable slot view to its slot controller.
 */
using System;

namespace Solrivex.Machines.Slots.Common
{
    public interface ISlotVIew : IDisposable
    {
        void InitController(ISlotController controller);
    }
}
