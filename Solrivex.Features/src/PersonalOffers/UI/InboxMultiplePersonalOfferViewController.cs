/*
 * Sets up the inbox view for a personal offer with several payment options. It overrides only
 * extra-parameter setup: each payment option that has ExtraParams goes to the helper together with
 * its list index, so the matching slot in the view gets its own extras.
 */
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.Features.PersonalOffers.UI
{
    public sealed class InboxMultiplePersonalOfferViewController : InboxPersonalOfferControllerBase
    {
        public InboxMultiplePersonalOfferViewController(InboxPopupController parentController, IInboxPersonalOfferView inboxPersonalOfferView,
            ILifetimeScope lifetimeScope, IFlowCoordinator flowCoordinator, IAnalyticsService analyticsService) :
            base(parentController, inboxPersonalOfferView, lifetimeScope, flowCoordinator, analyticsService)
        {

        }

        protected override void SetupPaymentOptionExtraParameters()
        {
            // A missing offer, personal offer or option list skips setup entirely.
            if (View.Offer?.PersonalOffer?.PaymentOptions != null)
            {
                for (var i = 0; i < View.Offer.PersonalOffer.PaymentOptions.Count; i++)
                {
                    var currentIndex = i;
                    var paymentOption = View.Offer.PersonalOffer.PaymentOptions[i];
                    if (paymentOption.ExtraParams != null)
                    {
                        Helper.SetupPaymentOptionExtraParameters(View, paymentOption, currentIndex);
                    }
                }
            }
        }
    }
}
