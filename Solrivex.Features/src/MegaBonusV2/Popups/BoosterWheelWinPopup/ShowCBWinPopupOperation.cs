/*
 * Shows the contest-booster win popup for one wheel result. The result is stored at construction
 * and pushed to the view and controller once initialization ends. The operation finishes on
 * collect or on the back key, with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class ShowCBWinPopupOperation : PopupOperation<CBWinController, BonusCBPopupView, VoidType>
    {
        private readonly DailyBonusWheelResult _result;

        public ShowCBWinPopupOperation(
            DailyBonusWheelResult result,
            IOperationContext context,
            IControllerFactory controllerFactory
            ) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            // Base setup runs first. The view is then filled and the controller given the result
            // before the show state is sent, so the popup opens already populated.
            base.OnInitialized();
            View.SetMegaWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.PopupStates_show();
        }

        public override bool HandleBackKey()
        {
            // The IsCompleted guard stops a second Complete; returning true marks the back key as
            // handled even when the operation was already completed.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
