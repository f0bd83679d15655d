/*
 * Computes a double win for one winning line from the current win and slot session.
 */
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator {
    public interface IWinLineCalculator {
        double CalculateWinLine(double win, SlotSession slotSession, Line winLine);
    }
}
