/*
 * Adds the Win of every WinPositions entry to the incoming win, leaving it unchanged when the list
 * is null; wins 5 and 7 turn 0 into 12.
 */
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    public class WinPositionsCalculationService : ICalculationService
    {
        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if(currentResponse.WinPositions != null)
                win += currentResponse.WinPositions.Sum(winPosition => winPosition.Win);
            return win;
        }
    }
}
