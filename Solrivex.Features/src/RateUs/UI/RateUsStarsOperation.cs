/*
 * Popup operation for the star rating, whose result is the chosen star count, or null when the
 * popup is dismissed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.RateUs.ClientEvents;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsStarsOperation : PopupOperation<RateUsStarsController, RateUsStarsView, int?>
    {
        private readonly IRateUsClientEvents _rateUsClientEvents;
        public RateUsStarsOperation(IOperationContext context, IControllerFactory controllerFactory,
            IRateUsClientEvents rateUsClientEvents) : base(context, controllerFactory)
        {
            _rateUsClientEvents = rateUsClientEvents;
        }

        public override bool HandleBackKey()
        {
            // Closed is tracked only while the popup is still open, so a back press after
            // completion adds no event.
            if (!IsCompleted)
            {
                _rateUsClientEvents.TrackStars(RateStarsValue.Closed);
                Complete(null);
            }
            
            return true;
        }
    }
}
