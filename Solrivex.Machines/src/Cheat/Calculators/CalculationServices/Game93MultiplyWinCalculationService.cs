/*
 * Applies MultiplyWin and MultipliedTotalWin groups to the win in list order, using each group's
 * CollectCount as the value.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    class Game93MultiplyWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                if(specialSymbolGroup == null) continue;
                
                switch (specialSymbolGroup.Type)
                {
                    case "MultiplyWin":
                        // Multipliers compound: groups with CollectCount 2 and 3 turn a win of 10
                        // into 60, and a missing count leaves the win as is.
                        win *= specialSymbolGroup.CollectCount ?? 1;
                        break;
                    case "MultipliedTotalWin":
                        // Replaces the running win outright, discarding any multiplying done by
                        // earlier groups; later MultiplyWin groups still scale the new value.
                        win = specialSymbolGroup.CollectCount ?? win;
                        break;
                }
            }

            return win;
        }
    }
}
