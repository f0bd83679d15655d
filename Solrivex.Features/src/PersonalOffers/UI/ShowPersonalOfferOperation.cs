/*
 * Shows the single personal offer popup. It reuses the given view, creates a
 * PersonalOfferController bound to this operation and passes it the offer. On start it tracks the
 * time since PersonalOfferContext.StartPersonalOfferTime as a see-time event.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class ShowPersonalOfferOperation : PopupOperation<PersonalOfferController, PersonalOfferView, PoDisplayResult>
    {
        private readonly Offer _personalOffer;
        private readonly PersonalOfferView _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly IAnalyticsService _analytics;

        public ShowPersonalOfferOperation(Offer personalOffer, PersonalOfferView view, IOperationContext context, 
            IControllerFactory controllerFactory, IAnalyticsService analytics) : base(context, controllerFactory)
        {
            _personalOffer = personalOffer;
            _view = view;
            _controllerFactory = controllerFactory;
            _analytics = analytics;
        }
        
	    protected override void InitControllerAndView(out PersonalOfferController popupController, out PersonalOfferView view)
        {
            view = _view;
            popupController = _controllerFactory.CreateWithView<PersonalOfferController>(view, this);
            popupController.SetOffer(_personalOffer);
        }

        protected override void OnStarted()
        {
            base.OnStarted();
            _analytics.TrackEvent(new POSeeTimeEvent(
                TrackEventUtil.GetTimeStamp() - PersonalOfferContext.StartPersonalOfferTime,
                PersonalOfferContext.POInitiator, _personalOffer.ServerTrigger, _personalOffer.PersonalOffer)
                .WithParams(_personalOffer.PersonalOffer));
        }

        public override bool HandleBackKey()
        {
            // The null result goes through the controller first so OnClosePO fires; that handler
            // already calls Operation.Complete(null) before the Complete(null) on the next line.
            Controller.OnCompleteResult(null);
            Complete(null);
            return true;
        }
    }
}
