/*
 * Controls the free-spins win popup. Once initialized it subscribes to the view's collect button,
 * and each click runs the base share step and then completes the popup operation with null.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class FSWinController : WheelWinSharingController<ShowFSWinPopupOperation, BonusFSPopupView>
    {
        public FSWinController(BonusFSPopupView view, ShowFSWinPopupOperation operation, ISharingManager sharingManager, IAuthorizationHolder authorizationHolder, IAppSettings appSettings) : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The add and remove lambdas let the base class manage both subscribing and
            // unsubscribing the handler.
            SetupActionEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, OnCollectBtnClicked, true); 
        }

        private void OnCollectBtnClicked()
        {
            // Sharing is attempted before the operation is completed.
            ShareIfNeeded();
            Operation.Complete(null);
        }
    }
}
