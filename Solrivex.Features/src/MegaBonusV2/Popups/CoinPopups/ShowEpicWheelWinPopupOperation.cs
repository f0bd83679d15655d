/*
 * Pairs a popup operation with its controller for a multi-wheel epic result. On initialization the
 * same result goes to the view, which sets its texts and win state, and to the controller, and
 * then the show state is sent. The back key and the collect button both end the popup with no
 * value, and the collect button shares first if needed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.Views;
using Solrivex.Data;
using Solrivex.Features.MegaBonusV2.Popups.CoinPopups;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class ShowEpicWheelWinPopupOperation : PopupOperation<EpicWheelWinController, EpicWinPopupView, VoidType>
    {
        private readonly DailyBonusWheelResult _result;

        public ShowEpicWheelWinPopupOperation(DailyBonusWheelResult result, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // The view must receive the result before PopupStates_show, so the win state trigger
            // and texts are set when the popup appears.
            View.SetMegaWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.PopupStates_show();
        }

        public override bool HandleBackKey()
        {
            // Completes only once; later back presses still return true.
            if (!IsCompleted)
                Complete(VoidType.Value);

            return true;
        }
    }

    public class EpicWheelWinController : WheelWinSharingController<ShowEpicWheelWinPopupOperation, EpicWinPopupView>
    {
        public EpicWheelWinController(EpicWinPopupView view, ShowEpicWheelWinPopupOperation operation, ISharingManager sharingManager, Solrivex.Common.Services.IAuthorizationHolder authorizationHolder, Solrivex.Common.Services.IAppSettings appSettings) : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, OnCollectBtnClicked, true);
        }

        private void OnCollectBtnClicked()
        {
            // ShareIfNeeded runs before Complete, so any share happens while the operation is
            // still active.
            ShareIfNeeded();
            Operation.Complete();
        }
    }
}
