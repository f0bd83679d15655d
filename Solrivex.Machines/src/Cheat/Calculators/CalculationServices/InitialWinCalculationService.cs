/*
 * Adds every InitialWin group's TotalJackPotWin to the win, counting a missing value as 1, so two
 * valueless groups add 2; without special symbol groups the win is returned unchanged.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class InitialWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                if (specialSymbolGroup.Type == "InitialWin")
                    win += specialSymbolGroup.TotalJackPotWin ?? 1;
            }

            return win;
        }
    }
}
