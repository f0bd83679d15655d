/*
 * Multiplies an incoming line win by the sum of the CollectGain values of "MultipliedLineWin"
 * symbols at the line's positions.
 */
using System;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator
{
    public class MultipliedLineWinLineCalculator : IWinLineCalculator
    {
        public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
        {
            var response = slotSession.StateMachine.CurrentResponse;
            var symbols = CheatCalculationExtensions.GetSymbolsFromOriginalResponse(slotSession.MachinesInfo.OriginalResponse, "MultipliedLineWin");

            // Positions past the end of the flattened view read as the default id.
            var currentStatin = CheatCalculationExtensions.RotateArray(response.ViewReels).SelectMany(arg => arg).Select(arg => arg > 100 ? arg / 100 : arg).ToList();

            if (symbols == null) return win;
            var multiplier = 0;
            foreach (var index in winLine.IconsIndexes)
            {
                var symbolId = currentStatin.ElementAtOrDefault(index);

                var symbol = symbols.FirstOrDefault(arg => arg.Id == symbolId);
                if (symbol != null)
                {
                    if (symbol.FeatureParametrs.CollectGain != null)
                    {
                        // Example: two such symbols with CollectGain 2 each give ×4. Symbols
                        // without CollectGain add nothing, and a zero sum leaves the win as it is.
                        multiplier += symbol.FeatureParametrs.CollectGain ?? 1;
                    }
                }
            }

            return win * Math.Max(1, multiplier);
        }
    }
}
