/*
 * Multiplies an incoming line win by the summed gains of "MultipleWild" symbols found at the
 * line's positions in the current view.
 */
using System;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator
{
    public class MultipleWildWinLineCalculator : IWinLineCalculator
    {
        public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
        {
            var response = slotSession.StateMachine.CurrentResponse;
            var symbols = CheatCalculationExtensions.GetSymbolsFromOriginalResponse(slotSession.MachinesInfo.OriginalResponse, "MultipleWild");

            // View reels go through RotateArray and are flattened so the line's IconsIndexes index
            // into this list. Ids above 100 are divided by 100, so 700 becomes 7.
            var currentStatin = CheatCalculationExtensions.RotateArray(response.ViewReels).SelectMany(arg => arg).Select(arg => arg > 100 ? arg / 100 : arg).ToList();

            if (symbols == null) return win;
            var multiplier = 0;
            foreach (var index in winLine.IconsIndexes)
            {
                var symbolId = currentStatin.ElementAtOrDefault(index);

                var symbol = symbols.FirstOrDefault(arg => arg.Id == symbolId);
                if (symbol != null)
                {
                    if (symbol.TypeGains != null)
                    {
                        // Each wild adds its first TypeGains entry, or 1 when that is null. Wilds
                        // with gains 2 and 3 give ×5, and no wild gives ×1 through Math.Max.
                        multiplier += symbol.TypeGains.FirstOrDefault() ?? 1;
                    }
                }
            }

            return win * Math.Max(1, multiplier);
        }
    }
}
