/*
 * Replaces the win with the TotalJackPotWin of a HotShotTotalWin group, or with 1 when that value
 * is missing; with several such groups the last one in the list decides.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    class HotShotTotalWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                if (specialSymbolGroup.Type == "HotShotTotalWin")
                    win = specialSymbolGroup.TotalJackPotWin ?? 1;
            }
            return win;
        }
    }
}
