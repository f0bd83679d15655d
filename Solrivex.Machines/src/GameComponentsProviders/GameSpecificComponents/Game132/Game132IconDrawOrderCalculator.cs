/*
 * Computes an icon's draw order from its draw id, reel index and line index. Lines outside 0–10
 * get 0, draw ids 2 and 22 get 300 minus the line plus the reel, the twelve ids 2100–3200 get 200
 * plus both indices, and any other id gets the plain sum.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
    class Game132IconDrawOrderCalculator: IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (lineIndex > 10 || lineIndex < 0) return 0;
            else if (drawId == 2 || drawId == 22) return 300 - lineIndex + reelIndex;
            switch (drawId)
            {
                case 2100:
                case 2200:
                case 2300:
                case 2400:
                case 2500:
                case 2600:
                case 2700:
                case 2800:
                case 2900:
                case 3000:
                case 3100:
                case 3200:
                    return 200 + lineIndex + reelIndex;
                default:
                    return reelIndex + lineIndex;
            }
        }
    }
}
