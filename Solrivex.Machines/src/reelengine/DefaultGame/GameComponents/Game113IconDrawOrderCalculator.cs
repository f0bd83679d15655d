/*
 * Computes icon draw orders from the node's base order; for normal icons the order rises with reel
 * index and falls with line index.
 */
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class Game113IconDrawOrderCalculator : IIconDrawOrderCalculator
    {
        public virtual int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder - lineIndex + reelIndex;
        }
        
        public virtual int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder + lineIndex + reelIndex + 100000;
        }
    }
}
