/*
 * Pairs an activator position with a list of positions; the constructor stores the list reference
 * as given, and both fields stay publicly writable.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using System.Collections.Generic;

    public class Game183RandomWildInfo
    {
        public int ActivatorPosition;
        public List<int> Positions;

        public Game183RandomWildInfo(int activatorPosition, List<int> positions)
        {
            ActivatorPosition = activatorPosition;
            Positions         = positions;
        }
    }
}
