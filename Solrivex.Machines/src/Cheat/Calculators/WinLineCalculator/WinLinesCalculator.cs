/*
 * Adds one payline win to a running total, using the line symbol's gain for the line length and
 * the per-line bet.
 */
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator
{
    public class WinLinesCalculator : IWinLineCalculator
    {
        public virtual double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
        {
            double value;
            try
            {
                // Example: TotalBet 20 over 10 lines gives 2, and 3 icons with a Gains[2] of 5 add
                // 10; longer lines use the last gain.
                value =
                win +
                (slotSession.TotalBet / slotSession.CurrentLine) *
                (
                    winLine.IconsIndexes.Count >
                    slotSession.MachinesInfo.Symbols.FirstOrDefault(s => s.Id == winLine.SymbolId).Gains.Count
                    ? slotSession.MachinesInfo.Symbols.FirstOrDefault(s => s.Id == winLine.SymbolId).Gains.LastOrDefault()
                    : slotSession.MachinesInfo.Symbols.FirstOrDefault(s => s.Id == winLine.SymbolId).Gains[winLine.IconsIndexes.Count - 1]
                );
            }
            catch (Exception)
            {
                // Any exception, such as one from an unknown symbol, makes the result 0 and drops
                // the incoming win as well.
                value = 0;
            }

            return value;
        }
    }
}
