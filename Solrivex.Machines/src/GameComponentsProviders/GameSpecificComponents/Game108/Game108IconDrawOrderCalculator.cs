/*
 * Orders reel icons for drawing by adding each icon node's line index to its own draw order.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    public class Game108IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Icons with draw 1 on any line outside 0–2 sort last.
            if (drawId == 1 && (lineIndex < 0 || lineIndex > 2)) return int.MaxValue;
            return iconNode.DrawOrder + lineIndex;
        }
    }
}
