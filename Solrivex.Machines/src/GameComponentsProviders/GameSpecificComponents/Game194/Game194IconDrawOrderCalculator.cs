/*
 * Orders icon drawing by adding a tier offset to the node's draw order plus its reel and line
 * indices. Draw id 1 gets +400, ids 12 and 14 get +300, and all others get +100.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (drawId == 14 || drawId == 12)
            {
                return iconNode.DrawOrder + reelIndex + lineIndex + 300;
            }

            if (drawId == 1)
            {
                return iconNode.DrawOrder + reelIndex + lineIndex + 400;
            }

            return iconNode.DrawOrder + reelIndex + lineIndex + 100;
        }
    }
}
