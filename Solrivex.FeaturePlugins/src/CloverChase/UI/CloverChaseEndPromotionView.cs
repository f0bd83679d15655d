/*
 * Popup view for the end promotion, built on its generated base view.
 */
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndPromotionView : CloverChasePopupsCloverEndPromotionViewBase
    {
        public CloverChaseEndPromotionView(Node root)
            : base(root)
        {
        }
    }
}
