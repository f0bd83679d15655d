/*
 * Analytics event "timeToSeePO" whose value is a duration in milliseconds, written as a
 * whole-number string. The short constructor picks the payment option with GetPaymentOption: the
 * default option on a multi-option offer, otherwise the first.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
    public class POSeeTimeEvent : POBaseEventWithParams
    {
        private readonly long _timeMilisec;

        public POSeeTimeEvent(long timeMilisec, POInitiator initiator, string trigger, PersonalOfferDTO offer)
            : this(timeMilisec, initiator, trigger, offer, GetPaymentOption(offer))
        {
        }

        public POSeeTimeEvent(long timeMilisec, POInitiator initiator, string trigger, PersonalOfferDTO offer, PaymentOptionDTO paymentOption)
            : base("timeToSeePO", initiator, trigger, offer, paymentOption)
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
