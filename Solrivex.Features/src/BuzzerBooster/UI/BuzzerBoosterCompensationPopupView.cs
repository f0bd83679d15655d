/*
 * Wraps the compensation popup's generated view and exposes whether its share checkbox is down.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class BuzzerBoosterCompensationPopupView : Solrivex.BaseViews.Popups.PopupsBuzzerBoosterPopupsBuzzBoostEndCompensationViewBase
    {
        /// <summary>
        /// The compensation controller reads this to decide whether to share when the user
        /// collects.
        /// </summary>
        public bool SharingChecked => ShareChb.Down;
        public BuzzerBoosterCompensationPopupView(Pulse.Scene.Node root) : base(root)
        {

        }
    }
}
