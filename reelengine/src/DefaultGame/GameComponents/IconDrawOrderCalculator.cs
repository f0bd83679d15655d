using ReelEngine.GameComponents;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class IconDrawOrderCalculator : IIconDrawOrderCalculator
    {
        /// <summary>
        /// Only the line index is added, so icons on the same line draw at the same order on all
        /// reels.
        /// </summary>
        public virtual int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder + lineIndex;
        }

        public virtual int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // The 100000 offset keeps top-layer icons above regular ones, e.g. base 10, line 2,
            // reel 3 gives 100015.
            return iconNode.DrawOrder + lineIndex + reelIndex + 100000;
        }
    }
}
