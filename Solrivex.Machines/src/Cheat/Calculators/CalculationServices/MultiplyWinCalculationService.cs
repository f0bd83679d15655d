/*
 * Collects a total multiplier from the reel state's special symbol groups, then multiplies the win
 * by it, never by less than 1. MultiplyWin, MultiplyTotalWin and MultipliedTotalWin values below
 * 150 add to the total. Larger MultipliedTotalWin values replace the win, and a multiplier group
 * takes its value from InternalMovingSymbols data.
 */
using System;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class MultiplyWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            // Starting at 0 makes the multipliers add rather than compound: groups of 2 and 3 give
            // 5, so a win of 10 becomes 50.
            var multiplier = 0d;

            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                if(specialSymbolGroup == null) continue;
                
                switch (specialSymbolGroup.Type)
                {
                    case "MultiplyWin":
                        multiplier += specialSymbolGroup.TotalJackPotWin ?? 0;
                        break;
                    // A value of 150 or more, or a null value, falls through to the next case; a
                    // null there leaves the win unchanged.
                    case "MultipliedTotalWin" when specialSymbolGroup.TotalJackPotWin < 150:
                        multiplier += specialSymbolGroup.TotalJackPotWin ?? 0;
                        break;
                    case "MultipliedTotalWin":
                        win = specialSymbolGroup.TotalJackPotWin ?? win;
                        break;
                    case "MultiplyTotalWin":
                        multiplier += specialSymbolGroup.TotalJackPotWin ?? 0;
                        break;
                    case "multiplier":
                        var additionalInfo = currentResponse.ReelState.AdditionalData as InternalMovingSymbols;
                        // Moves on to the next group when the reel state's additional data is not
                        // InternalMovingSymbols.
                        if (additionalInfo == null) continue;
                        var multiplierPosition = additionalInfo.Current?.FirstOrDefault(arg => arg.Type == "multiplier");
                        if (multiplierPosition != null) multiplier += multiplierPosition.Value;
                        break;
                }
            }

            // Math.Max stops a total of 0 from zeroing the win, so a spin with no multiplier
            // groups keeps its win; a replaced win is still multiplied by any collected total.
            win *= Math.Max(multiplier, 1);
            return win;
        }
    }
}
