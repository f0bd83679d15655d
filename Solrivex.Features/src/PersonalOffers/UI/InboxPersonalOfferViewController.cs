/*
 * Inbox personal-offer controller that keeps all of its base class's behaviour and only supplies
 * the payment option's extra parameters.
 */
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.Features.PersonalOffers.UI
{
    public sealed class InboxPersonalOfferViewController : InboxPersonalOfferControllerBase
    {
        public InboxPersonalOfferViewController(
            InboxPopupController parentController,
            IInboxPersonalOfferView inboxPersonalOfferView,
            ILifetimeScope lifetimeScope,
            IFlowCoordinator flowCoordinator,
            IAnalyticsService analyticsService)
            : base(parentController, inboxPersonalOfferView, lifetimeScope, flowCoordinator, analyticsService)
        {

        }

        protected override void SetupPaymentOptionExtraParameters()
        {
            // The offer or its personal offer may be null here, in which case a null payment
            // option is passed along with -1.
            Helper.SetupPaymentOptionExtraParameters(View, View.Offer?.PersonalOffer?.PaymentOption, -1);
        }
    }
}
