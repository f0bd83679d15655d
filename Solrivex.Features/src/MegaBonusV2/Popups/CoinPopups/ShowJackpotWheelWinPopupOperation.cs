/*
 * Shows the jackpot wheel win popup for one wheel result, which is kept from construction. After
 * base initialization the result goes to the view and the controller, and the popup is shown. The
 * operation ends on collect or the back key, with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class ShowJackpotWheelWinPopupOperation : PopupOperation<JackpotWheelWinController, JackpotWinPopupView, VoidType>
    {
        private readonly DailyBonusWheelResult _result;

        public ShowJackpotWheelWinPopupOperation(
            DailyBonusWheelResult result,
            IOperationContext context,
            IControllerFactory controllerFactory
            ) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            // Base initialization comes first. The view is then filled and the controller given
            // the result, and only then is the show state sent, so the popup appears with its
            // values set.
            base.OnInitialized();
            View.SetMegaWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.PopupStates_show();
        }

        public override bool HandleBackKey()
        {
            // The guard prevents completing twice; true is returned either way, so the back key is
            // always consumed.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
