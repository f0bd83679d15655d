/*
 * Holds one symbol transform: the source and target icon ids, the reel positions it applies to and
 * an activator position, all set once at construction.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi
{
    internal class Game192TransformInfo
    {
        public Game192TransformInfo(int from, int to, List<int> positions, int activatorPosition)
        {
            From = from;
            To = to;
            // The list passed in is stored as it is, so later changes to it are seen through
            // Positions.
            Positions = positions;
            ActivatorPosition = activatorPosition;
        }

        public int From { get; }

        public int To { get; }

        public List<int> Positions { get; }

        public int ActivatorPosition { get; }
    }
}
