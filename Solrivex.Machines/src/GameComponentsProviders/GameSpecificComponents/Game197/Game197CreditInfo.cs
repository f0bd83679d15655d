/*
 * Holds one activator position with parallel lists of prize positions and their win amounts, as
 * public fields set once by the constructor, with no logic or checks.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game197CreditInfo
    {
        public int ActivatorPosition;
        public List<int> PrizePositions;
        public List<double> PrizeWins;

        public Game197CreditInfo(int activatorPosition, List<int> prizePositions, List<double> prizeWins)
        {
            ActivatorPosition = activatorPosition;
            PrizePositions = prizePositions;
            PrizeWins = prizeWins;
        }
    }
}
