/*
 * Analytics event "poAction" whose value is the description of a POActionValue. The short
 * constructor picks the option with GetPaymentOption, so on a multi-option offer the default
 * option's type becomes the subfeature.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
    public class POActionEvent : POBaseEventWithParams
    {
        private readonly POActionValue _value;

        public POActionEvent(POActionValue value, POInitiator initiator, string trigger, PersonalOfferDTO offer)
            : this(value, initiator, trigger, offer, GetPaymentOption(offer))
        {
        }

        public POActionEvent(POActionValue value, POInitiator initiator, string trigger, PersonalOfferDTO offer, PaymentOptionDTO paymentOption)
            : base("poAction", initiator, trigger, offer, paymentOption)
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
        }
    }
}
