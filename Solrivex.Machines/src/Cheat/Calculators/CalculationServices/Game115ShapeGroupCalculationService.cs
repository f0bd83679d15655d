/*
 * Adds the TotalJackPotWin of every ShapeGroup entry in the reel state's special symbol groups to
 * the win, treating a missing value as 0.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class Game115ShapeGroupCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if(currentResponse.ReelState?.SpecialSymbolGroups == null) return win;
            
            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                // Null entries are skipped so the Type check below never reads a null group.
                if(specialSymbolGroup == null) continue;
                
                if (specialSymbolGroup.Type == "ShapeGroup")
                {
                    win += specialSymbolGroup.TotalJackPotWin ?? 0;
                }
            }
            
            return win;
        }
    }
}
