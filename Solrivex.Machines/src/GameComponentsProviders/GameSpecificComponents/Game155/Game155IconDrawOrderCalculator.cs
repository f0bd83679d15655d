/*
 * Computes the draw order of an icon node from its draw id and grid cell. Two fixed ranges of draw
 * ids get fixed bases of 300 and 400, and any other id keeps the node's own draw order.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            switch (drawId)
            {
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    return reelIndex + lineIndex + 300;
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                    return reelIndex + lineIndex + 400;
                default:
                    // Any other id is offset from the node's current DrawOrder by reel plus line,
                    // so later reels and lower lines sort higher.
                    return iconNode.DrawOrder + reelIndex + lineIndex;
            }
        }
    }
}
