using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    internal class Game152IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        /// <summary>
        /// Adds reel and line to the base order, so later reels and lower lines draw on top. For
        /// example, base 5 at reel 2, line 1 gives 8.
        /// </summary>
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
