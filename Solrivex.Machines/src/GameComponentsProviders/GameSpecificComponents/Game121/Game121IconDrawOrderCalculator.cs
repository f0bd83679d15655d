/*
 * Raises icon draw order by layer: drawId 1 adds 300 plus 1, drawIds above 300 add 30, and others
 * add nothing, all on top of node order and the reel and line indices.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    public class Game121IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (drawId == 1)
                return 300 + iconNode.DrawOrder + drawId + reelIndex + lineIndex;
            else if (drawId > 300)
            {
                return 30 + iconNode.DrawOrder + reelIndex + lineIndex;
            }

            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
