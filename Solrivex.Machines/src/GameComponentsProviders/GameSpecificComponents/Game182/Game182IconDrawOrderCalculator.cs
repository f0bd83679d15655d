using ReelEngine.DefaultGame.GameComponents;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    /// <summary>
    /// Draw order by symbol: a higher value draws over a lower one, with blanks lowest and draw id
    /// 1 highest.
    /// </summary>
    class Game182IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Blanks are checked before the line range test, so they get 50 plus position on any
            // line, for example 50 + 1 + 2 = 53 for line 1, reel 2.
            if (drawId == 13 || drawId == 53)
                return 50 + lineIndex + reelIndex;

            // Only lines 0 to 2 get fixed bands; lines above or below, such as extra lines off
            // screen, draw at 0.
            if (lineIndex > 2 || lineIndex < 0)
                return 0;

            // Id 1 subtracts its position, so on reel 0 line 0 it gets 1000 and on reel 4 line 2
            // it gets 994, placing it above every other band.
            if (drawId == 1)
                return 1000 - lineIndex - reelIndex;

            if (drawId == 20 || drawId == 21 || drawId == 33 || drawId == 50)
                return 900 + lineIndex + reelIndex;

            if (drawId == 2)
                return 800 + lineIndex + reelIndex;

            if (drawId == 3 || drawId == 4 || drawId == 43)
                return 700 + lineIndex + reelIndex;

            if (drawId == 5 || drawId == 6 || drawId == 7 || drawId == 8)
                return 600 + lineIndex + reelIndex;

            if (drawId == 9 || drawId == 10 || drawId == 11 || drawId == 12)
                return 500 + lineIndex + reelIndex;

            // Ids with no band keep the node's own draw order, offset by position.
            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
