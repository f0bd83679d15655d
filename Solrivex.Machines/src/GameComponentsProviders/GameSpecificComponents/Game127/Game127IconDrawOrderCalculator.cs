/*
 * Draw order is the node's own order plus the line index. drawId values above 100 add 1000 and
 * drawId 9 adds 3000, while top icons add reel, line and 100000.
 */
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    public class Game127IconDrawOrderCalculator : IIconDrawOrderCalculator
    {
        public int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (drawId > 100)
                return iconNode.DrawOrder + lineIndex + 1000;   // локеры
            if (drawId == 9)
                return iconNode.DrawOrder + lineIndex + 3000;  // скаттер

            return iconNode.DrawOrder + lineIndex;
        }

        public int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder + lineIndex + reelIndex + 100000;
        }
    }
}
