/*
 * Advance win view; it binds a scene root and adds nothing to the win popup base.
 */
using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowAdvanceWinPopupView : BonusWheelWinPopupViewBase
    {
        public GWheelsShowAdvanceWinPopupView(Node root) : base(root)
        {
        }
    }
}
