/*
 * Reel configuration whose stop easing is a back ease-in-out curve: the reel pulls back before it
 * moves, then overshoots the target before it settles.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157ReelsConfig : ReelsConfig
    {
        public Game157ReelsConfig(Vector2D slotSize, Vector2D symbolSize, uint reelCount, uint lineCount, List<Vector2D> symbolSizeByReel = null, List<Vector2D> slotSizeByReel = null) : base(slotSize, symbolSize, reelCount, lineCount, symbolSizeByReel, slotSizeByReel)
        {
        }

        /// <summary>
        /// The same curve is returned for every reel index. Time is doubled, so the input is
        /// treated as a 0 to 1 fraction split into two halves.
        /// </summary>
        public override Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            {
                return (time, initialValue, totalValue) =>
                {
                    // Local to each call, so the *= below starts from 1.05 each time. The factor
                    // used is 1.05 × 1.525 ≈ 1.601.
                    var overShootFactor = 1.05f;
                    time *= 2;

                    if (time < 1)
                    {
                        return totalValue / 2 * (time * time * (((overShootFactor *= 1.525f) + 1) * time - overShootFactor)) + initialValue;
                    }
                    else
                    {
                        // At time 1 the doubled time minus 2 is 0, so the result is initialValue +
                        // totalValue. At time 0 the first branch gives initialValue.
                        var result = (time -= 2) * time;
                        result = totalValue / 2 * (result * (((overShootFactor *= 1.525f) + 1) * time + overShootFactor) + 2) + initialValue;

                        return result;
                    }
                };
            }
        }
    }
}
