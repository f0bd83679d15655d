namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114
{
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponents;

    /// <summary>
    /// Symbol 13 is drawn lowest. Symbol 20 is raised by 100 on every line, and symbol 21 only on
    /// lines 1 and 2.
    /// </summary>
    class Game114IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override  int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (drawId == 13)
                return 1 + lineIndex + reelIndex;

            else if (drawId == 20)
                return iconNode.DrawOrder + 100 + lineIndex + reelIndex;
            else if (drawId == 21 && lineIndex < 3 && lineIndex > 0)
                return iconNode.DrawOrder + 100 +  lineIndex + reelIndex;

            else if (lineIndex > 2 || lineIndex < 0)
                return 0;
            else if (drawId == 50)
                return iconNode.DrawOrder + 100 + lineIndex + reelIndex;
            return iconNode.DrawOrder + reelIndex + lineIndex;
        }
    }
}
