/*
 * Adds, to a running win, a contribution from each special symbol group of type
 * "ExpandingExtraWin" found in the response's reel state.
 */
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    internal class ExpandingExtraWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            // A matching group with no TotalJackPotWin adds 1. With no reel state, no groups or no
            // matches, the win comes back unchanged.
            win += currentResponse.ReelState.SpecialSymbolGroups.Where(specialSymbol => specialSymbol.Type == "ExpandingExtraWin").Sum(specialSymbol => specialSymbol.TotalJackPotWin ?? 1);
            return win;
        }
    }
}
