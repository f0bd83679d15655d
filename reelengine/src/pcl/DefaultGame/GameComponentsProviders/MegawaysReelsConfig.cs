/*
 * Reels configuration whose stop easing, which is also used for collapse stops, follows an
 * ease-in-out curve that overshoots at both ends.
 */
using System;
using System.Collections.Generic;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;

namespace reelengine.pcl.DefaultGame.GameComponentsProviders
{
    public class MegawaysReelsConfig : ReelsConfig
    {
        public MegawaysReelsConfig(Vector2D slotSize, Vector2D symbolSize, uint reelCount, uint lineCount, List<Vector2D> symbolSizeByReel = null, List<Vector2D> slotSizeByReel = null) : base(slotSize, symbolSize, reelCount, lineCount, symbolSizeByReel, slotSizeByReel)
        {
        }

        public override Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            return (r, x0, dx) =>
            {
                const float s = 1.05f;
                // r runs from 0 to 1 and is doubled so that each half of the curve is a separate
                // polynomial. An r of 0 gives x0, 0.5 gives x0 + dx/2 and 1 gives x0 + dx.
                r *= 2;
                if (r < 1)
                {
                    float m = dx/2;
                    float p = r*r;
                    float s0 = s*1.525f;
                    return m*(p*((s0 + 1)*r - s0)) + x0;
                }
                // Also shifts r itself into the range -1 to 0 for the second half.
                float m0 = r = r - 2;
                float p0 = dx/2;
                float s1 = m0*r;
                float s2 = s*1.525f;
                return p0*(s1*((s2 + 1)*r + s2) + 2) + x0; 
            };
        }

        public override Func<float, float, float, float> GetCollapseStopEasing(int reelIndex)
        {
            return GetStopEasing(reelIndex);
        }
    }
}
