/*
 * Supplies the dynamic reels config provider with a Game157ReelsConfig, so this game's reels stop
 * with that class's overshooting ease curve. The base class decides when CreateConfig runs and
 * with which sizes, and the created config keeps the passed reel offsets and per-reel offsets
 * unchanged.
 */
using System.Collections.Generic;
using Pulse;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157ReelsConfigProvider : DynamicReelsConfigProvider
    {
        /// <summary>
        /// initialReelId goes straight to the base class; this class keeps no state of its own.
        /// </summary>
        public Game157ReelsConfigProvider(ServiceContainer c, int initialReelId = 0) : base(c, initialReelId)
        {
        }
        protected override IReelsConfig CreateConfig(Vector2D slotSize, Vector2D symbolSize, uint reelCount,
            uint lineCount, int fps = 60, int maxIconLength = 1, List<Vector2D> symbolSizeByReel = null,
            List<Vector2D> slotSizeByReel = null, Vector2D[] reelsOffset = null, List<Vector2D> offsetByReel = null)
        {
            // Fps is always 60 whatever fps value is passed, and the offset shifts the reels up by
            // maxIconLength symbol heights.
            return new Game157ReelsConfig(slotSize, symbolSize, reelCount, lineCount, symbolSizeByReel, slotSizeByReel)
            {
                Fps = 60,
                ReelsOffset = reelsOffset,
                Offset = new Vector2D(0, symbolSize.Y * -maxIconLength),
                OffsetByReel = offsetByReel
            };
        }
    }
}
