/*
 * Shows the final turbo-win popup for a finished purchase and passes the purchase result to the
 * controller once base setup has created it. The back key closes the popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.TurboWin
{
    public class ShowFinalTurboWinPopupOperation : PopupOperation<FinalTurboWinPopupController, FinalTurboWinPopup, VoidType>
    {
        private FinishedPurchase _finishedPurchase;

        public ShowFinalTurboWinPopupOperation(FinishedPurchase finishedPurchase, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _finishedPurchase = finishedPurchase;
        }

        protected override void InitControllerAndView(out FinalTurboWinPopupController controller, out FinalTurboWinPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            // This must follow the base call, which assigns the controller through the out
            // parameter.
            controller.SetFinishPurchaseResponse(_finishedPurchase);
        }

        public override bool HandleBackKey()
        {
            // The check prevents completing twice; the method returns true whether or not it
            // completed.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
