/*
 * Produces fake value labels for value-carrying icons. For a drawId that has an entry in
 * IconWithValueConfigs, it picks a value from that entry's Values list, weighted by the _chances
 * table for drawIds 12 and 42 and uniformly for any other drawId. It then chooses a display state
 * and, if configured, scales the value by the session's total bet. Draw ids with no entry go to
 * the base provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.IconsWithValues
{
    class Game180ExtendedMultiSceneIconWithValuesProvider : ExtendedMultiSceneIconWithValuesProvider
    {
        private readonly SlotSession _slotSession;
        private readonly Random _rand = new Random();
        private readonly Dictionary<int, int[]> _chances = new Dictionary<int, int[]> {
            {12, new[] {1600, 1200, 900, 900, 150, 800, 90, 90, 165, 15, 15, 30}},
            {42, new[] {1600, 1200, 900, 900, 150, 800, 90, 90, 165, 15, 15, 30}}
        };
        

        public Game180ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// Picks an index by cumulative weight. With weights {1, 3} the total is 4: a draw of 0
        /// returns index 0, and draws 1 to 3 return index 1. If the total is zero, Next(0, 0)
        /// yields 0, no index matches, and the last index is returned.
        /// </summary>
        private int WeightedRandom(IList<int> weights)
        {
            var totalWeight = weights.Sum();
            var draw = _rand.Next(0, totalWeight);
            var weightSum = 0;

            for (var i = 0; i < weights.Count; i++)
            {
                weightSum += weights[i];
                if (draw < weightSum)
                {
                    return i;
                }
            }

            return weights.Count - 1;
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var totalBet = _slotSession.TotalBet;
            var config = GetIconWithValuesConfig();

            if (config.IconWithValueConfigs == null || !config.IconWithValueConfigs.ContainsKey(drawId))
                return base.GetFakeValueDescription(reel, line, drawId);

            var iconWithValueConfig = config.IconWithValueConfigs[drawId];
            // Stays 0 when the config has no values.
            var value = 0d;

            if (iconWithValueConfig.Values != null && iconWithValueConfig.Values.Count > 0)
            {
                if (_chances.ContainsKey(drawId))
                {
                    // The returned index addresses Values, so that list needs at least as many
                    // entries as the twelve-entry weight table.
                    value = iconWithValueConfig.Values[WeightedRandom(_chances[drawId])];
                }
                else
                {
                    value = iconWithValueConfig.Values[_rand.Next(0, iconWithValueConfig.Values.Count)];
                }
            }

            // Without UseSubTypeForState the state is always default; otherwise one of
            // PossibleIconStates is drawn uniformly.
            var stateId = iconWithValueConfig.UseSubTypeForState
                ? iconWithValueConfig.PossibleIconStates[_rand.Next(0, iconWithValueConfig.PossibleIconStates.Count)]
                : "default";

            // Example: a value of 2 with a total bet of 0.5 is shown as 1.
            return iconWithValueConfig.ShouldBeMultipliedByBet
                ? new MultiSceneIconValueDescription("icon_txt", value * totalBet, position, stateId)
                : new MultiSceneIconValueDescription("icon_txt", value, position, stateId);
        }
    }
}
