/*
 * Assigns a draw order to each reel icon. Listed draw ids get fixed bands, and every other id uses
 * the node's own order. Reel and line indices are added in every case, so icons on later reels or
 * lower lines draw later within their band.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    internal class Game144IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (drawId == 27) 
                return lineIndex + reelIndex;
            
            if (drawId == 20 || drawId == 21 || drawId == 22 || drawId == 23 || drawId == 24 || drawId == 25 || drawId == 26)
                return 300 + lineIndex + reelIndex;

            if (drawId == 60 || drawId == 61 || drawId == 62 || drawId == 63 || drawId == 64 || drawId == 65 || drawId == 66)
                return 500 + lineIndex + reelIndex;

            if (drawId == 28)
            {
                return 400 + lineIndex + reelIndex;
            }

            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
