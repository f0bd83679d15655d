/*
 * Replaces the win with the product of a RainbowMultiplier group's TotalJackPotWin and
 * CollectCount when both are present; otherwise the win passes through.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    class RainbowMultiplierCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            var specialSymbolGroups = currentResponse.ReelState?.SpecialSymbolGroups;

            if (specialSymbolGroups == null)
            {
                return win;
            }

            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                if (specialSymbolGroup.Type == "RainbowMultiplier")
                {
                    // A group missing either value is ignored, and with several complete groups
                    // the last sets the win; values 25 and 4 give 100 whatever the incoming win.
                    if (specialSymbolGroup.TotalJackPotWin.HasValue && specialSymbolGroup.CollectCount.HasValue)
                    {
                        win = specialSymbolGroup.TotalJackPotWin.Value * specialSymbolGroup.CollectCount.Value;
                    }
                }
            }

            return win;
        }
    }
}
