/*
 * View for the next-cycle popup, adding nothing beyond its play-again base view.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
    using Pulse.Scene;

    public class PuzzleHlNextCyclePopupView : PuzzleHlPopupsPlayAgainViewBase
    {
        public PuzzleHlNextCyclePopupView(Node root)
            : base(root)
        {
        }
    }
}
