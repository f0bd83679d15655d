/*
 * Adds the summed TotalJackPotWin of SymbolPrice groups to the win, but only on a freeRespin
 * response whose free spins event is finished; any other response returns the win unchanged.
 */
using System;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class RespinCalculationService: ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.ReelState?.SpecialSymbolGroups == null) return win;
            if (currentResponse.FreeSpinsInfo == null || currentResponse.FreeSpinsInfo.Name != "freeRespin")
                return win;
            // The bonus is summed on every freeRespin response but added only when the event is
            // finished; prices 5 and 20 turn a win of 10 into 35.
            double bonusWin = 0;
            foreach (var specialSymbolGroup in currentResponse.ReelState.SpecialSymbolGroups)
            {
                switch (specialSymbolGroup.Type)
                {
                    case "SymbolPrice":
                        bonusWin += specialSymbolGroup.TotalJackPotWin ?? 0;
                        break;
                }
            }
            if (currentResponse.FreeSpinsInfo.Event == "finished")
            {
                win += bonusWin;
            }
            return win;
        }
    }
}
