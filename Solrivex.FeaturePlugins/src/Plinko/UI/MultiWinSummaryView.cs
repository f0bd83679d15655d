/*
 * View for the multi-win summary popup. It adds nothing to PlinGoPopupsWinViewBase, which it
 * builds from the given root node.
 */
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class MultiWinSummaryView : PlinGoPopupsWinViewBase
    {
        public MultiWinSummaryView(Node root) : base(root)
        {
        }
    }
}
