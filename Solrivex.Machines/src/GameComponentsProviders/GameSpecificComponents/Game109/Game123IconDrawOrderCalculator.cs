/*
 * Computes icon draw order, putting the listed draw ids into a band starting at 400 and giving
 * other ids just reel plus line. Any line outside 0–2 gets 0 before the id is checked.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    class Game123IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (lineIndex > 2 || lineIndex < 0) return 0;
            switch (drawId)
            {
                case 14:
                case 15:
                case 16:
                case 24:
                case 25:
                case 26:
                case 34:
                case 35:
                case 36:
                case 45:
                case 46:
                    return 400 + lineIndex + reelIndex;
            }
            return reelIndex + lineIndex;
        }
    }
}
