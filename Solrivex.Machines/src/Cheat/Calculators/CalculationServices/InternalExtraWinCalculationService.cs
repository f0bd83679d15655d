/*
 * Adds the FeatureWin carried in the response's AdditionalData when that object is an
 * InternalExtraWinSymbolsSpecGroup; any other or missing AdditionalData leaves the win unchanged.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class InternalExtraWinCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.AdditionalData == null) return win;

            switch (currentResponse.AdditionalData)
            {
                // general extra wins service
                case InternalExtraWinSymbolsSpecGroup spec:
                    // A FeatureWin without a value adds nothing; with one, win 40 and FeatureWin
                    // 15 return 55.
                    if(spec?.FeatureWin is not null)
                        win += spec.FeatureWin.Value;
                    return win;
                default:
                    return win;
            }
        }
    }
}
