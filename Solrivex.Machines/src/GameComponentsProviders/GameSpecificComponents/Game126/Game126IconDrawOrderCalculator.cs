/*
 * Gives each reel icon a draw-order value from its draw id, reel and row. Draw ids fall into three
 * fixed tiers of 400, 300 and 200; any other id uses the base tier of 0. Icons on rows outside 0
 * to 2 always get 0.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
    internal class Game126IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (lineIndex > 2 || lineIndex < 0)
                return 0;

            switch (drawId)
            {
                case 2:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    // Inside a tier, the row and reel are added to the tier value. For example,
                    // draw id 14 on reel 3, row 1 gives 404.
                    return 400 + lineIndex + reelIndex;
                case 3:
                case 4:
                    return 300 + lineIndex + reelIndex;
                case 5:
                case 6:
                case 7:
                case 8:
                    return 200 + lineIndex + reelIndex;
                default:
                    return reelIndex + lineIndex;
            }
        }
    }
}
