/*
 * Grand prize popup view, adding nothing to the base view built from the root node.
 */
namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    using Solrivex.FeaturePlugins.FarmHl.BaseViews;
    using Pulse.Scene;

    public class GrandPrizeView : FarmHLPopupsGrandPrizeViewBase
    {
        public GrandPrizeView(Node root) : base(root)
        {
        }
    }
}
