/*
 * Popup operation for the help-improve feedback prompt, with a result of Yes, No or Cancel. Its
 * only logic of its own is back-key handling.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.LocalRating.UI;
using Solrivex.Features.RateUs.ClientEvents;

namespace Solrivex.Features.RateUs.UI
{
    public class HelpImproveOperation : PopupOperation<HelpImproveController, ShareFeedbackPopupView, HelpImproveResult>
    {
        private readonly IRateUsClientEvents _rateUsClientEvents;
        public HelpImproveOperation(IOperationContext context, IControllerFactory controllerFactory, 
            IRateUsClientEvents rateUsClientEvents)
            : base(context, controllerFactory)
        {
            _rateUsClientEvents = rateUsClientEvents;
        }

        public override bool HandleBackKey()
        {
            // On an open popup, the back key completes as Cancel and tracks Closed unless the
            // controller has already tracked an outcome. Once the popup is completed, the back key
            // is ignored but is still reported as handled.
            if (!IsCompleted)
            {
                if (!Controller.Finished)
                {
                    _rateUsClientEvents.TrackImprove(RateImproveValue.Closed);
                }
                
                Complete(HelpImproveResult.Cancel);
            }
            return true;
        }
    }
}
