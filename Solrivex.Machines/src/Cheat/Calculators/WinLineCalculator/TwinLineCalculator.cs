/*
 * Recomputes a line win when "TwinSymbol" symbols sit on the line, counting each twin as several
 * icons so the line pays as if it were longer. Lines without a twin keep their incoming win.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using Symbol = ReelEngine.NetAPI.Symbol;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator
{
    public class TwinLineCalculator : IWinLineCalculator
    {
        public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
        {
            var response = slotSession.StateMachine.CurrentResponse;
            var symbols = CheatCalculationExtensions.GetSymbolsFromOriginalResponse(slotSession.MachinesInfo.OriginalResponse, "TwinSymbol");

            var currentStatin = CheatCalculationExtensions.RotateArray(response.ViewReels).SelectMany(arg => arg).Select(arg => arg > 100 ? arg / 100 : arg).ToList();

            if (symbols == null || symbols.Count == 0) return win;

            var increaseLength = 0;
            var switchWith = -1;
            foreach (var index in winLine.IconsIndexes)
            {
                var symbolId = currentStatin.ElementAtOrDefault(index);

                var symbol = symbols.FirstOrDefault(arg => arg.Id == symbolId);
                if (symbol != null)
                {
                    if (symbol.FeatureParametrs.SwitchSymbol != null && symbol.FeatureParametrs.Weight != null)
                    {
                        // A twin of weight 2 adds one extra icon; weight 1 adds none.
                        increaseLength += symbol.FeatureParametrs.Weight.Value - 1;
                        switchWith = symbol.FeatureParametrs.SwitchSymbol.Value;
                    }
                }
            }

            // switchWith only flags that a twin was found; its value is not used for the pay
            // lookup.
            if (switchWith == -1) return win;

            // This replaces the incoming win; the gain index is clamped to the gains list.
            var gains = slotSession.MachinesInfo.Symbols.FirstOrDefault(
                                 s => s.Id == winLine.SymbolId)
                             .Gains;
            // Example: 3 icons plus one weight-2 twin give length 4, so with 5 gains the fourth
            // gain is paid, times TotalBet / CurrentLine.
            var newWin = (slotSession.TotalBet / slotSession.CurrentLine) *
                         gains[Math.Min(winLine.IconsIndexes.Count + increaseLength, gains.Count()) - 1];

            return newWin;
        }
    }
}
