/*
 * Controls the jackpot wheel win popup. After initialization it hooks the view's collect button,
 * and a click runs the base share step and then completes the popup operation with null.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class JackpotWheelWinController : WheelWinSharingController<ShowJackpotWheelWinPopupOperation, JackpotWinPopupView>
    {
        public JackpotWheelWinController(JackpotWinPopupView view, ShowJackpotWheelWinPopupOperation operation, ISharingManager sharingManager, IAuthorizationHolder authorizationHolder, IAppSettings appSettings) : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The add and remove lambdas give the base class both halves of the subscription, so
            // it can detach OnCollectBtnClicked as well as attach it.
            SetupActionEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, OnCollectBtnClicked, true); 
        }

        private void OnCollectBtnClicked()
        {
            // ShareIfNeeded comes before Complete, so sharing is attempted before the operation
            // ends.
            ShareIfNeeded();
            Operation.Complete(null);
        }
    }
}
