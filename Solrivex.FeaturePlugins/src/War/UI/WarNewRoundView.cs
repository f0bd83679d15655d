/*
 * View for the new-round popup that adds nothing to its base.
 */
using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarNewRoundView : WarPopupsPopupNewRoundViewBase
    {

        public WarNewRoundView(Node root) : base(root)
        {
        }
    }
}
