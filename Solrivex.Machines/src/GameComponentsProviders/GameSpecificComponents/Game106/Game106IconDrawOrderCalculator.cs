using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    /// <summary>
    /// Icons with draw id 2, or draw id 1 when not animating, get a fixed base of 50. They then
    /// stack by reel and line, so later columns and rows cover earlier ones.
    /// </summary>
    class Game106IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        /// <summary>
        /// We need to animate regular wilds above lightning stream.
        /// Game106IconDrawOrderCalculator should know when to do that.
        /// </summary>
        private bool _isAnimated;

        public override int GetIconDrawOrder(Pulse.Scene.Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            if (_isAnimated)
            {
                /* Hack forcing a regular wild to be rendered above streams when animated. */
                if (drawId == 2)
                {
                    // While animating, only draw id 2 keeps the raised base; draw id 1 drops back
                    // to the node's own order until SetIsAnimated(false) is called.
                    return 50 + lineIndex + reelIndex;
                }
                else 
                    return iconNode.DrawOrder + reelIndex + lineIndex;
            }
            else
            {
                if (drawId == 2 || drawId == 1)
                {
                    return 50 + lineIndex + reelIndex;
                }
                else
                    return iconNode.DrawOrder + reelIndex + lineIndex;
            }
        }

        public void SetIsAnimated(bool isAnimated) {
            _isAnimated = isAnimated;
        }
    }
}
