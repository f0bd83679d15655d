/*
 * Computes icon draw orders from the node's own order plus reel and line offsets, with top icons
 * placed in a range 100000 higher.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    class Game124DrawOrderCalculator: IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Lines above 3 with draw ids 4 to 399 sit 10 below the base instead of adding the
            // line; e.g. base 50, reel 2 gives 42.
            if (lineIndex  > 3 && drawId > 3 && drawId < 400)
            {
                return iconNode.DrawOrder + reelIndex - 10;
            }
            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
        public override int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder + lineIndex + reelIndex + 100000;
        }
    }
}
