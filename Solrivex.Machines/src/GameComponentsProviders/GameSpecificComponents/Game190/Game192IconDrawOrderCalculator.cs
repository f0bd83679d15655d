/*
 * Computes each icon's draw order as its node's DrawOrder plus the reel and line indices plus a
 * tier offset. The offset is chosen from the draw id and line: 300, 50, 150 or the default 100. A
 * higher reel or line index always adds to the value inside a tier, but the tier gaps are large
 * enough that the offset usually decides the ranking.
 */
using System.Collections.Generic;
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    class Game192IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        private static readonly HashSet<int> _noOverlapIcons = new HashSet<int> { 13, 14 };
        private static readonly HashSet<int> _prizes = new HashSet<int> { 13, 14 };
        private readonly IGame192SlotApiProvider _slotApi;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Draw ids 43, 44 and 16 take the highest tier regardless of line, including
            // off-screen lines.
            if (drawId == 43 || drawId == 44 || drawId == 16)
                return iconNode.DrawOrder + reelIndex + lineIndex + 300;
            
            if (lineIndex < 0 || lineIndex > 3 && _noOverlapIcons.Contains(drawId))
                return iconNode.DrawOrder + reelIndex + lineIndex + 50;
            
            if (_prizes.Contains(drawId))
                return iconNode.DrawOrder + reelIndex + lineIndex + 150;

            return iconNode.DrawOrder + reelIndex + lineIndex + 100;
        }
    }
}
