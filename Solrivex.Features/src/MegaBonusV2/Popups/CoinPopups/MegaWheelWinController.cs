/*
 * Controls the mega wheel coin win popup. When initialized it subscribes to the view's collect
 * button, and each click tries to share and then completes the popup operation with null.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class MegaWheelWinController : WheelWinSharingController<ShowMegaWheelWinPopupOperation, BonusMegaWinPopupView>
    {
        public MegaWheelWinController(BonusMegaWinPopupView view, ShowMegaWheelWinPopupOperation operation, ISharingManager sharingManager, IAuthorizationHolder authorizationHolder, IAppSettings appSettings) : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Supplying both add and remove lambdas lets the base class attach the handler and
            // later detach it.
            SetupActionEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, OnCollectBtnClicked, true); 
        }

        private void OnCollectBtnClicked()
        {
            // Sharing is attempted first, then the operation is completed.
            ShareIfNeeded();
            Operation.Complete(null);
        }
    }
}
