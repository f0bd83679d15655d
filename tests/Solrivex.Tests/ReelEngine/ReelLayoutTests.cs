/*
 * Checks how InternalReelsConfig and its megaways variant turn a ReelsConfig into the engine's
 * layout: hidden lines added above and below the visible ones, slot size, icon count, and per-reel
 * heights. It also checks the shape of the megaways stop easing curve.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using reelengine.pcl.DefaultGame.GameComponentsProviders;
using Xunit;

namespace Solrivex.Tests.Reels
{
    public class ReelLayoutTests
    {
        [Fact]
        public void EngineLayoutAddsHiddenRowsAboveAndBelowTheVisibleOnes()
        {
            // 5 reels of 3 visible 100px symbols, drawn from one symbol height above the slot.
            var config = new ReelsConfig(new Vector2D(500, 300), new Vector2D(100, 100), 5, 3)
            {
                Offset = new Vector2D(0, -100)
            };

            var layout = new InternalReelsConfig(config);

            // An offset of one symbol height up gives one hidden line above, plus one below.
            Assert.Equal(1u, layout.AdditionalUpLines);
            Assert.Equal(1u, layout.AdditionalBottomLines);
            // 3 visible lines plus 1 above and 1 below makes 5. At 100px each that is 500 high.
            Assert.Equal(5u, layout.LineCount);
            Assert.Equal(500f, layout.SlotSize.Y);
            Assert.Equal(500f, layout.SlotSize.X);
            // 5 reels times 3 visible lines.
            Assert.Equal(15u, layout.IconsCount);
        }

        [Fact]
        public void MegawaysReelHeightFollowsEachReelsOwnSymbolHeight()
        {
            // The reels' own symbols are 100, 50 and 75 px high.
            var bySymbol = new System.Collections.Generic.List<Vector2D>
            {
                new Vector2D(100, 100), new Vector2D(100, 50), new Vector2D(100, 75)
            };
            var config = new MegawaysReelsConfig(new Vector2D(300, 300), new Vector2D(100, 100), 3, 3, bySymbol)
            {
                Offset = new Vector2D(0, -100)
            };

            var layout = new InternalReelsConfigMegaways(config);

            // 3 visible rows plus the two hidden ones, times each reel's symbol height.
            Assert.Equal(new[] { 500f, 250f, 375f }, layout.SlotSizeByReel.ConvertAll(s => s.Y).ToArray());
        }

        [Fact]
        public void MegawaysStopEasingStartsAtTheStartOvershootsAndSettlesOnTheTarget()
        {
            var config = new MegawaysReelsConfig(new Vector2D(500, 300), new Vector2D(100, 100), 5, 3);
            var easing = config.GetStopEasing(0);

            // At progress 0 the curve gives the start value, 10. At 1 it gives start plus
            // distance, 10 + 100 = 110. Both are checked to 3 decimal places.
            Assert.Equal(10f, easing(0f, 10f, 100f), 3);
            Assert.Equal(110f, easing(1f, 10f, 100f), 3);
            // Late in the stop the reel runs past its target before it comes back (the bounce).
            Assert.True(easing(0.8f, 10f, 100f) > 110f);
        }
    }
}
