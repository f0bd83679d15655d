/*
 * Popup operation for the final turbo win popup that passes the finished purchase response on to
 * its controller and lets the back key close it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class ShowFinalTurboWinPopupOperation : PopupOperation<FinalTurboWinPopupController, FinalTurboWinPopup, VoidType>
	{
        private readonly FinishedPurchaseDTO _finishedPurchase;
        public ShowFinalTurboWinPopupOperation(FinishedPurchaseDTO finishedPurchase, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _finishedPurchase = finishedPurchase;
        }

        protected override void InitControllerAndView(out FinalTurboWinPopupController controller,
            out FinalTurboWinPopup view)
        {
            // The base call has to run first because it produces the controller that receives the
            // purchase response.
            base.InitControllerAndView(out controller, out view);
            controller.SetFinishPurchaseResponse(_finishedPurchase);
        }

        /// <summary>
        /// Back completes the popup once with no result; returning true marks every press as
        /// handled, even after completion.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
