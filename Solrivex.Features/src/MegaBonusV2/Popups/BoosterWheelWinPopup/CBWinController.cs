/*
 * Controls the contest-booster win popup. After initialization it listens for the view's collect
 * button, and a click runs the base class's share step before completing the popup operation with
 * null.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class CBWinController : WheelWinSharingController<ShowCBWinPopupOperation, BonusCBPopupView>
    {
        public CBWinController(BonusCBPopupView view, ShowCBWinPopupOperation operation, ISharingManager sharingManager, IAuthorizationHolder authorizationHolder, IAppSettings appSettings) : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Passes add and remove lambdas so the base class can both attach and detach
            // OnCollectBtnClicked.
            SetupActionEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, OnCollectBtnClicked, true); 
        }

        private void OnCollectBtnClicked()
        {
            // ShareIfNeeded runs before Complete, so any share happens before the operation
            // finishes.
            ShareIfNeeded();
            Operation.Complete(null);
        }
    }
}
