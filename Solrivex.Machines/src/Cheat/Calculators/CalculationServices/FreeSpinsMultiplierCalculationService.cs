/*
 * Multiplies the win by the multiplier passed to the constructor, but only for free-spin responses
 * whose free spins event is not started.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class FreeSpinsMultiplierCalculationService : ICalculationService
    {
        private readonly int _multiplier = 1;

        public FreeSpinsMultiplierCalculationService(int multiplier)
        {
            _multiplier = multiplier;
        }

        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            // A null FreeSpinsInfo counts as not started, so a free-spin response without it is
            // still multiplied; e.g. win 10 with multiplier 3 gives 30.
            if (currentResponse?.FreeSpinsInfo?.Event != "started" && currentResponse?.IsFreeSpins == true)
            {
                return win * _multiplier;
            }
            return win;
        }
    }
}
