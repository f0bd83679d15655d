/*
 * Adds the TotalJackPotWin of each FrozenPayoutSymbol group to the incoming win, counting a group
 * with no value as 1; a response with no special symbol groups returns the win unchanged.
 */
using System;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class FrozenPayoutCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;

            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                if (specialSymbolGroup.Type == "FrozenPayoutSymbol")
                    win += specialSymbolGroup.TotalJackPotWin ?? 1;
            }

            return win;
        }
    }
}
