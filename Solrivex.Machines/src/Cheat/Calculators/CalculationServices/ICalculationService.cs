/*
 * Takes a win and the current spin response, and returns a double win value.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices {
    public interface ICalculationService {
        double ProcessResponse(double win, ISpinResponse currentResponse);
    }
}
