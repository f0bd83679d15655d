/*
 * Binds the after-purchase popup's generated base view to its root node. The controller drives all
 * behaviour through inherited members.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class BuzzerBoosterAfterPurchasePopupView : Solrivex.BaseViews.Popups.PopupsBuzzerBoosterPopupsBuzzBoostActiveViewBase
    {
        public BuzzerBoosterAfterPurchasePopupView(Node root) : base(root)
        {

        }
    }
}
