/*
 * Video reward popup view; it binds a scene root and adds nothing to the watch popup base.
 */
using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Features.GWheels.VideoRewardPopup
{
    public class GWheelsVideoRewardPopupView : BonusWheelWatchPopupViewBase
    {
        public GWheelsVideoRewardPopupView(Node root) : base(root)
        {
        }
    }
}
