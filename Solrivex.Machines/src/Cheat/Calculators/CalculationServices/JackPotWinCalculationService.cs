/*
 * Adds the TotalJackPotWin of every JackPotWin, QuickHitsBasic and QuickHit group to the win,
 * treating missing values as 0.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class JackPotWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                // Type names match exactly and case-sensitively; e.g. win 10 with a JackPotWin of
                // 100 and a QuickHit of 5 gives 115.
                if (specialSymbolGroup.Type == "JackPotWin" || specialSymbolGroup.Type == "QuickHitsBasic"
                                                            || specialSymbolGroup.Type == "QuickHit")
                    win += specialSymbolGroup.TotalJackPotWin ?? 0;
            }

            return win;
        }
    }
}
