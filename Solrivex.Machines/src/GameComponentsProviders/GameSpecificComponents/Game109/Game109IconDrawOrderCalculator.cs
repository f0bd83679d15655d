/*
 * Sets the draw order of Game109 reel icons in rows 0 to 3. Draw ids 1, 13 and 14 use a base of
 * 50, id 2 uses 20, id 15 uses 300, and any other id uses the node's own DrawOrder. Reel and row
 * index are added to the base.
 */
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Scene;
using static System.Math;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    internal class Game109IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Rows outside 0 to 3 get no base at all, so reel 2 at row 5 gives 7 and reel 2 at row
            // -1 gives 1.
            if (lineIndex < 0 || lineIndex > 3)
            {
                return reelIndex + lineIndex;
            }

            switch (drawId)
            {
                case 1:
                case 13:
                case 14:
                    return 50 + lineIndex + reelIndex;

                case 2:
                    return 20 + lineIndex + reelIndex;

                case 15:
                    if (lineIndex > -1 && lineIndex < 4)
                    {
                        return 300 + reelIndex + lineIndex;
                    }
                    break;
            }

            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
