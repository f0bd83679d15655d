/*
 * Extends the multi-scene icon value provider in two ways. After the base assigns prices, each
 * partial reel's values are mirrored onto its placement reel. Fake display values are drawn either
 * uniformly from the config's value list or, for some reel and draw id pairs, by weight from
 * _chances, whose arrays index straight into config.Values. The chosen value is then optionally
 * scaled by the session's total bet and wrapped with an icon state.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.GameConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.IconsWithValues
{
    class Game184ExtendedMultiSceneIconWithValuesProvider : ExtendedMultiSceneIconWithValuesProvider
    {
        readonly SlotSession _slotSession;
        private readonly Random _rand = new Random();

        /// <summary>
        /// Weight tables keyed by (reel, drawId), where position i weights config.Values[i], so the
        /// matching Values list needs at least as many entries as the array. Zero-weight positions
        /// are never picked: reels 6 and 7 only yield indices 0–6 for draw 13, and reel 5 only
        /// yields indices 4–9.
        /// </summary>
        private readonly Dictionary<(int reel, int drawId), int[]> _chances = new Dictionary<(int reel, int drawId), int[]>
        {
            { (6,13), new[] { 3758, 1844, 1890, 549, 224, 224, 187, 0, 0, 0 } },
            { (7,13), new[] { 3758, 1844, 1890, 549, 224, 224, 187, 0, 0, 0 } },
            { (5,13), new[] { 0, 0, 0, 0, 1867, 1605, 1929, 368, 238, 113 } }
        };

        public Game184ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// Draws r in [0, total) and returns the first index whose running sum exceeds r. For {3,
        /// 0, 2}, total is 5: r = 0..2 gives index 0, and r = 3..4 gives index 2, because the zero
        /// weight never raises the sum. If all weights are zero, Next(0, 0) returns 0, no index
        /// passes, and the fallback returns the last index.
        /// </summary>
        private int WeightedRandom(IList<int> weights)
        {
            var total = weights.Sum();
            var r = _rand.Next(0, total);
            int acc = 0;
            for (int i = 0; i < weights.Count; i++)
            {
                acc += weights[i];
                if (r < acc) return i;
            }
            return weights.Count - 1;
        }

        /// <summary>
        /// Runs after the base has filled _valueDescriptions. For every line of every partial reel,
        /// it copies the description at the partial reel's position onto the same line of its
        /// placement reel, overwriting any entry there. Lines with no description at the source are
        /// left untouched.
        /// </summary>
        protected override void SetIconPrice()
        {
            base.SetIconPrice();
            foreach (var partialReel in Game184ReelsConfig.PartialReels)
            {
                foreach (var line in partialReel.Lines)
                {
                    var pos = ReelEngine.GetPosition(partialReel.PartialReelIndex, line);
                    var posPlacement = ReelEngine.GetPosition(partialReel.PartialReelPlacementIndex, line);
                    if (_valueDescriptions.ContainsKey(pos))
                    {
                        _valueDescriptions[posPlacement] = _valueDescriptions[pos];
                    }

                }


            }
        }

        /// <summary>
        /// Produces a display-only value for a position. With no config for drawId it defers to the
        /// base. With a null or empty Values list the value stays 0. The state is a random
        /// PossibleIconStates entry when UseSubTypeForState is set, otherwise "default".
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var pos = ReelEngine.GetPosition(reel, line);
            var totalBet = _slotSession.TotalBet;

            var iconValuesConfig = GetIconWithValuesConfig();
            if (iconValuesConfig.IconWithValueConfigs == null ||
                !iconValuesConfig.IconWithValueConfigs.ContainsKey(drawId))
                return base.GetFakeValueDescription(reel, line, drawId);

            var config = iconValuesConfig.IconWithValueConfigs[drawId];
            double value = 0;

            if (config.Values != null && config.Values.Count > 0)
            {
                // если построили выборку под растровые значения → берём по весам
                if (_chances.ContainsKey((reel, drawId)))
                {
                    var index = WeightedRandom(_chances[(reel, drawId)]);
                    value = config.Values[index];
                }
                else
                {
                    value = config.Values[_rand.Next(0, config.Values.Count)];
                }
            }

            var state = config.UseSubTypeForState
     ? config.PossibleIconStates[_rand.Next(0, config.PossibleIconStates.Count)]
     : "default";

            // Bet scaling treats the value as a percentage of the total bet: a value of 50 at
            // TotalBet 200 gives 50 * 200 / 100.0 = 100.
            return config.ShouldBeMultipliedByBet
                ? new MultiSceneIconValueDescription("icon_txt", value * totalBet / 100.0, pos, state)
                : new MultiSceneIconValueDescription("icon_txt", value, pos, state);
        }
    }
}
