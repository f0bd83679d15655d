/*
 * Computes an icon's draw order from its node's own order plus reel and line indexes, with a base
 * offset of 50 or 100.
 */
using System.Collections.Generic;
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    class Game188IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        private static readonly HashSet<int> _noOverlapIcons = new HashSet<int> { 1, 300, 3, 4, 5, 6, 7 };

        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (lineIndex < 0 || (lineIndex > 3 && _noOverlapIcons.Contains(drawId)))
            {
                return iconNode.DrawOrder + reelIndex + lineIndex + 50;
            }
            return iconNode.DrawOrder + reelIndex + lineIndex + 100;
        }
    }
}
