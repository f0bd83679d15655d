/*
 * Shows the free-spins win popup for one wheel result. The result is kept from construction and
 * handed to the view and controller after base initialization. The operation completes on collect
 * or on the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class ShowFSWinPopupOperation : PopupOperation<FSWinController, BonusFSPopupView, VoidType>
    {
        private readonly DailyBonusWheelResult _result;

        public ShowFSWinPopupOperation(
            DailyBonusWheelResult result,
            IOperationContext context,
            IControllerFactory controllerFactory
            ) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            // After base setup, the view is populated and the controller receives the result
            // before PopupStates_show, so nothing appears half-filled.
            base.OnInitialized();
            View.SetMegaWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.PopupStates_show();
        }

        public override bool HandleBackKey()
        {
            // The guard keeps Complete from running twice, and returning true consumes the back
            // key in both cases.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
