using ReelEngine.GameComponents;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class IconDrawOrderCalculatorWithReelId : IIconDrawOrderCalculator
    {
        public virtual int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // The reel index is added too, so later reels draw over earlier ones on the same line.
            return iconNode.DrawOrder + lineIndex + reelIndex;
        }

        public virtual int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Same top-layer offset as IconDrawOrderCalculator.
            return iconNode.DrawOrder + lineIndex + reelIndex + 100000;
        }
    }
}
