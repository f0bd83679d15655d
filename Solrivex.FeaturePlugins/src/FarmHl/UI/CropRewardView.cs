/*
 * Crop reward popup view built on its base view class around a scene root node, with nothing
 * added.
 */
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class CropRewardView : FarmHLPopupsCropRewardViewBase
    {
        public CropRewardView(Node root) : base(root)
        {
        }
    }
}
