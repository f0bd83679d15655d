using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    class Game141IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        public override int GetIconDrawOrder(Pulse.Scene.Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            switch (drawId)
            {
                case 61:
                case 62:
                case 51:
                case 52:
                    // Rows increase downward, so subtracting lineIndex draws upper rows over lower
                    // ones; e.g. reel 2, line 1 gives 501.
                    return 500 - lineIndex+reelIndex;
                case 20:
                case 21:
                case 22:
                case 30:
                case 31:
                case 32:
                    // Same row rule as the 500 band, but below it; any id here draws under 61, 62,
                    // 51 and 52.
                    return 300 - lineIndex+reelIndex;
                case 1:
                case 41:
                case 42:
                case 40:
                    // Unlike the other bands, lineIndex is added here, so lower rows draw over
                    // upper ones; e.g. reel 0, line 2 gives 402.
                    return 400 + lineIndex+reelIndex;
                default:
                    // Unlisted ids stay below every listed band as long as reelIndex + lineIndex
                    // is under 300.
                    return reelIndex + lineIndex;
            }
        }
    }
}
