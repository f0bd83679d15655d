/*
 * Binds the platform warning popup to a scene node, and inherits all of its members from the base
 * view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public class PlatformWarningPopupView : PopupsPopupsUpgradeSubscriptionPlatformViewBase
    {
        public PlatformWarningPopupView(Node root) : base(root)
        {}
    }
}
