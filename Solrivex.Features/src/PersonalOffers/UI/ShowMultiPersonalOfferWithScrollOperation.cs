/*
 * Shows the scrollable multi-offer popup. The view it was given is reused, a controller is created
 * for it through the factory, bound to this operation and given the offer. On start it records how
 * long the offer took to appear. The back key ends the popup with a null result.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class ShowMultiPersonalOfferWithScrollOperation : PopupOperation<MultiPersonalOfferControllerWithScroll, MultiPersonalOfferWithScrollView, PoDisplayResult>
    {
        private readonly Offer _personalOffer;
        private readonly MultiPersonalOfferWithScrollView _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly IAnalyticsService _analytics;

        public ShowMultiPersonalOfferWithScrollOperation(Offer personalOffer, MultiPersonalOfferWithScrollView view,
            IOperationContext context, IControllerFactory controllerFactory, IAnalyticsService analytics) : base(context,
            controllerFactory)
        {
            _personalOffer = personalOffer;
            _view = view;
            _controllerFactory = controllerFactory;
            _analytics = analytics;
        }
        
        protected override void InitControllerAndView(out MultiPersonalOfferControllerWithScroll controller, out MultiPersonalOfferWithScrollView view)
        {
            view = _view;
            controller = _controllerFactory.CreateWithView<MultiPersonalOfferControllerWithScroll>(view, this);
            controller.SetOffer(_personalOffer);
        }

        protected override void OnStarted()
        {
            base.OnStarted();
            // Elapsed time is the current timestamp minus the shared PersonalOfferContext start
            // time, so a start of 1000 and a current stamp of 1800 report 800, in TrackEventUtil
            // units.
            _analytics.TrackEvent(new POSeeTimeEvent(
                TrackEventUtil.GetTimeStamp() - PersonalOfferContext.StartPersonalOfferTime,
                PersonalOfferContext.POInitiator, _personalOffer.ServerTrigger, _personalOffer.PersonalOffer)
                .WithParams(_personalOffer.PersonalOffer));
        }

        public override bool HandleBackKey()
        {
            // Completes directly, without routing the null result through the controller as the
            // single-offer operation does.
            Complete(null);
            return true;
        }
    }
}
