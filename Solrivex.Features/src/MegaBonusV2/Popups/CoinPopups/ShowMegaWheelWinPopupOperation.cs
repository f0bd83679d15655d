/*
 * Shows the mega wheel coin win popup for one stored wheel result. Once base initialization is
 * done, the result is sent to the view and the controller and the show state is triggered. The
 * operation completes on collect or when the back key is pressed.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class ShowMegaWheelWinPopupOperation : PopupOperation<MegaWheelWinController, BonusMegaWinPopupView, VoidType>
    {
        private readonly DailyBonusWheelResult _result;

        public ShowMegaWheelWinPopupOperation(
            DailyBonusWheelResult result,
            IOperationContext context,
            IControllerFactory controllerFactory
            ) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            // Base setup runs first, then the view is populated and the controller given the
            // result before PopupStates_show, so the popup opens with its numbers already in
            // place.
            base.OnInitialized();
            View.SetMegaWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.PopupStates_show();
        }

        public override bool HandleBackKey()
        {
            // IsCompleted stops a second Complete call; returning true reports the back key as
            // handled even after completion.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
