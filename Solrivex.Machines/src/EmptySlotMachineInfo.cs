/*
 * Slot machine info with no symbols and no lines, whose bet list holds exactly one default bet.
 */
using System.Collections.Generic;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots
{
    public class EmptySlotMachineInfo : SlotMachineInfo
    {
        public EmptySlotMachineInfo()
        {
            Symbols = new List<Symbol>();
            Bets = new List<InternalBet>() { new InternalBet() };
            Lines = new List<int>();
        }
    }
}
