/*
 * Adds the summed TotalJackPotWin of all groups typed totalBet to the win, with missing values
 * counting as 0.
 */
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    class TotalBetBonusCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            var specialSymbolGroups = currentResponse.ReelState?.SpecialSymbolGroups;

            if (specialSymbolGroups == null)
            {
                return win;
            }

            // The type match is exact and case-sensitive; with no matching groups the sum is 0 and
            // the win is returned unchanged.
            win += specialSymbolGroups.Where(specialSymbolGroup => specialSymbolGroup.Type == "totalBet")
                                      .Sum(specialSymbolGroup => specialSymbolGroup.TotalJackPotWin ?? 0);

            return win;
        }
    }
}
