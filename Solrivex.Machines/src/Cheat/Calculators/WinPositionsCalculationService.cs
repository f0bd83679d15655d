/*
 * Adds the sum of every Win in the response's WinPositions to the running win. With a null list
 * the win passes through unchanged.
 */
using System.Linq;
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators;

public class WinPositionsCalculationService : ICalculationService
{
    public double ProcessResponse(double win, ISpinResponse currentResponse)
    {
        if (currentResponse.WinPositions != null)
            win += currentResponse.WinPositions.Sum(winPosition => winPosition.Win);
        return win;
    }
}
