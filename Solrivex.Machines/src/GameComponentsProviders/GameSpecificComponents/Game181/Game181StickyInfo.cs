/*
 * Holds the reel position numbers that should carry sticky icons.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    public class Game181StickyInfo
    {
        public List<int> Positions;

        public Game181StickyInfo(List<int> positions)
        {
            Positions = positions;
        }
    }
}
