/*
 * Adds one ways win to a running total, paying the symbol's gain for the way length.
 */
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator
{
    public class WayLinesCalculator : IWinLineCalculator
    {
        public virtual double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
        {
            var symbol = slotSession.MachinesInfo.Symbols.FirstOrDefault(s => s.Id == winLine.SymbolId);
            if (symbol == null) return win;
            
            // The bet unit is TotalBet / BetMultiplier. 3 icons use Gains[2], ways longer than the
            // gains list use the last gain, and an unknown symbol returns the win unchanged.
            return win + ((slotSession.TotalBet / slotSession.BetMultiplier) * (winLine.IconsIndexes.Count > symbol.Gains.Count ? symbol.Gains.LastOrDefault() : symbol.Gains[winLine.IconsIndexes.Count - 1]));
        }
    }
}
