/*
 * Orders icons by line index plus a reel term, with reels below 5 counted in reverse; top icons
 * use line plus reel minus 2.
 */
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class Game131IconDrawOrderCalculatorWithReelId : IIconDrawOrderCalculator
    {
        public virtual int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (reelIndex < 5)
            {
                // Reel 0 adds 5 and reel 4 adds 1, so left reels get higher orders than right
                // ones; from reel 5 on, reelIndex is added directly.
                return iconNode.DrawOrder + lineIndex + (5 - reelIndex);
            }
            return iconNode.DrawOrder + lineIndex + reelIndex;
        }
        
        public virtual int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder + lineIndex + reelIndex - 2;
        }
    }
}
