/*
 * Doubles the win when an ActiveFeatures group in the reel state has a position equal to 1;
 * otherwise the win is returned as given.
 */
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class Game78ActiveFeaturesCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if(currentResponse.ReelState?.SpecialSymbolGroups == null)
                return win;
                
            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                if(specialSymbolGroup == null)
                    continue;
                
                // The loop returns at the first match, so several matching groups still double the
                // win only once: 50 becomes 100, not 200.
                if (specialSymbolGroup.Type == "ActiveFeatures" && specialSymbolGroup.Positions.Any(x => x == 1))
                {
                    return win * 2;
                }
            }

            return win;
        }
    }
}
