using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game72
{
    internal class Game72IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        private const int _wildIconId = 2;
        private const int _linesCount = 6;
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Wild icons on higher lines draw lower; at line 0 the wild gets +6, at line 5 it gets
            // +1, so upper wilds overlap lower ones.
            return drawId == _wildIconId ? iconNode.DrawOrder + _linesCount - lineIndex : base.GetIconDrawOrder(iconNode, drawId, reelIndex, lineIndex);
        }
    }
}
