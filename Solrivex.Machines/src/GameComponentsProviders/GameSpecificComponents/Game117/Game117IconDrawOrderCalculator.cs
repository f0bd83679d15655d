namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponents;

    /// <summary>
    /// Symbol 16 is drawn lowest. Symbols 13 to 15 are raised by 100 on every line, and other icons
    /// outside lines 0 to 2 get order 0.
    /// </summary>
    internal class Game117IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (drawId == 16)
                return 1 + lineIndex + reelIndex;
            else if (drawId == 13 || drawId == 14 || drawId == 15)
                return iconNode.DrawOrder + 100 + lineIndex + reelIndex;
            else if (lineIndex > 2 || lineIndex < 0)
                return 0;
            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
