/*
 * Shows the XP win popup for a wheel result and completes with no value. The operation keeps the
 * result and, on initialization, gives it to the view and then the controller before showing the
 * popup. The controller completes the operation on Collect after any optional share. The back key
 * completes it as well.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class ShowXPWinPopupOperation : PopupOperation<XPWinController, BonusXPPopupView, VoidType>
    {
        #region Constructors

        public ShowXPWinPopupOperation(DailyBonusWheelResult result, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _result = result;
        }

        #endregion



        #region Initialization

        protected override void OnInitialized()
        {
            base.OnInitialized();
             // The view is filled before the controller gets the result and before the show state
             // runs.
             View.SetMegaWheelResult(_result);
			 Controller.SetResult(_result);
            Controller.View.PopupStates_show();
        }

        /// <summary>
        /// The IsCompleted guard stops a second completion, and returning true marks the back key
        /// as handled even when the popup is already done.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
        #endregion

        readonly DailyBonusWheelResult _result;
        
    }

    public class XPWinController : WheelWinSharingController<ShowXPWinPopupOperation, BonusXPPopupView>
    {
        #region Constructors

        public XPWinController(BonusXPPopupView view, ShowXPWinPopupOperation operation, ISharingManager sharingManager, Common.Services.IAuthorizationHolder authorizationHolder, Common.Services.IAppSettings appSettings)
            : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        #endregion

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The subscribe and unsubscribe delegates are given so the base controller can attach
            // the handler and later detach it.
            SetupActionEventHandler(
                act => View.CollectBtnClicked += act,
                act => View.CollectBtnClicked -= act,
                OnCollectBtnClicked);
        }

        private void OnCollectBtnClicked()
        {
            // Sharing runs before completion, so the checkbox state is read while the popup is
            // still open.
            ShareIfNeeded();
            Operation.Complete(default(VoidType));
        }
    }
}
