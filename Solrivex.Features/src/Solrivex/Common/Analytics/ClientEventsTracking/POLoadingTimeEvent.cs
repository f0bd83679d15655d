/*
 * Personal-offer analytics event named poLoadingTime. It reports a loading duration in
 * milliseconds as the event value, alongside the fields the base event fills from the offer, its
 * trigger type and the payment option.
 */
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class POLoadingTimeEvent : Solrivex.Features.PersonalOffers.ClientEvents.POBaseEventWithParams
    {
        private readonly long _timeMilisec;

        /// <summary>
        /// Derives the payment option from the offer through the base helper, then delegates to the
        /// full constructor.
        /// </summary>
        public POLoadingTimeEvent(long timeMilisec, Solrivex.Features.PersonalOffers.ClientEvents.POInitiator initiator, PersonalOfferDTO offer)
            :this(timeMilisec, initiator, offer, Solrivex.Features.PersonalOffers.ClientEvents.POBaseEventWithParams.GetPaymentOption(offer))
        {
        }

        public POLoadingTimeEvent(long timeMilisec, Solrivex.Features.PersonalOffers.ClientEvents.POInitiator initiator, PersonalOfferDTO offer, Solrivex.Network.Api.Common.Dto.PaymentOptionDTO paymentOption)
            : base("poLoadingTime", initiator, offer.TriggerType, offer, paymentOption)
        {
            _timeMilisec = timeMilisec;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _timeMilisec.ToString();
        }
    }
}
