/*
 * Wraps the generated better-luck popup view around a root node and adds nothing. Its controller
 * uses the inherited Modes_show animation and the okBtnClicked event.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class BuzzerBoosterBetterLuckNextTimePopupView : Solrivex.BaseViews.Popups.PopupsBuzzerBoosterPopupsBuzzBoostEndNoCompensationViewBase
    {
        public BuzzerBoosterBetterLuckNextTimePopupView(Node root) : base(root)
        {

        }
    }
}
