/*
 * Holds one set of wild positions with their multipliers, a maximum distance and an is-last flag,
 * all as public mutable fields.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    internal class WildValueSet
    {
        public List<int> OriginalPositions;
        public List<int> Positions;
        public List<int> Multipliers;
        public int MaxDistance;
        public bool IsLast;

        public WildValueSet(List<int> positions, List<int> multipliers, int maxDistance = 0, bool isLast = false)
        {
            Positions = positions;
            Multipliers = multipliers;
            MaxDistance = maxDistance;
            // ToList makes a separate copy, so later changes to Positions or to the passed list
            // leave OriginalPositions as it was at construction.
            OriginalPositions = positions.ToList();
            IsLast = isLast;
        }
    }
}
