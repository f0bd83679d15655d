/*
 * Info popup view; it binds a scene root node and adds nothing to its base view.
 */
using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Features.GWheels.InfoPopup
{
    public class GWheelsInfoPopupView : BonusWheelinfoPopupViewBase
    {
        public GWheelsInfoPopupView(Node root) : base(root)
        {
        }
    }
}
