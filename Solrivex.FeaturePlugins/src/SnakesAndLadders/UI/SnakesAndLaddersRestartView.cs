using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The restart notice's scene: the board starts again from the first round.
    /// </summary>
    public class SnakesAndLaddersRestartView : SnakesAndLaddersPopupsRestartViewBase
    {
        public SnakesAndLaddersRestartView(Node root) : base(root)
        {
        }
    }
}
