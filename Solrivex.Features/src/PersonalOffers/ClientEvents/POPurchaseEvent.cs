/*
 * Analytics event "poPurchase" describing one stage of a personal-offer purchase. Callers chain
 * the With methods, which change and return the same instance, to fill the Additional text and the
 * transaction id. FillEventModel then adds the purchase stage and transaction id to the fields
 * that POBaseEvent sets.
 */
using System.Globalization;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
    public class POPurchaseEvent : POBaseEvent
    {
        private readonly PurchaseValue _value;
        private long? _txId;
        private readonly PersonalOfferDTO _offer;

        public POPurchaseEvent(PurchaseValue value, POInitiator initiator, string trigger, PersonalOfferDTO offer, PaymentOptionDTO paymentOption)
            : base("poPurchase", initiator, trigger, offer, paymentOption)
        {
            _offer = offer;
            _value = value;
        }

        public POPurchaseEvent WithTransactionId(long? txId)
        {
            _txId = txId;
            return this;
        }

        /// <summary>
        /// Unlike the one-argument overload, this one drops the provider product id and appends the
        /// store product id, currency code and amount. The amount uses invariant culture, so 4.99
        /// never renders as 4,99.
        /// </summary>
        public POPurchaseEvent WithParams(PaymentOptionDTO paymentOption, string product, string currencyCode, double amoun)
        {
            Additional = $"{GenerateAdditionalParams(_offer, paymentOption)}, {product}, {currencyCode}, {amoun.ToString(CultureInfo.InvariantCulture)}";
            return this;
        }

        public POPurchaseEvent WithParams(PaymentOptionDTO paymentOption)
        {
            Additional = GenerateAdditionalParams(_offer, paymentOption) + ", " + paymentOption.ProviderProductId;
            return this;
        }

        /// <summary>
        /// Produces five comma-separated fields: the first image's background (empty when there are
        /// no images), EndValue, price, "multi" or "single", and the option type from
        /// GetOptionType. Unlike the POBaseEventWithParams version, it has no time-left field.
        /// </summary>
        public static string GenerateAdditionalParams(PersonalOfferDTO offer, PaymentOptionDTO paymentOption)
        {
            var background = offer.ImageList.FirstOrDefault()?.BackgroundImage ?? string.Empty;
            var endTimer = paymentOption.EndValue.ToString(CultureInfo.InvariantCulture);
            var price = paymentOption.Price.ToString(CultureInfo.InvariantCulture);

            return $"{background}, {endTimer}, {price}, {POBaseEventWithParams.GetOfferType(offer)}, {POBaseEventWithParams.GetOptionType(paymentOption)}";
        }

        public POPurchaseEvent WithErrorMessage(string msg)
        {
            // The message is appended with no separator; a null Additional starts from empty, so
            // the message stands alone.
            if (Additional == null)
                Additional = string.Empty;
            Additional += msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
            // A missing transaction id becomes an empty string rather than null.
            model.TransactionId = _txId.HasValue ? _txId.Value.ToString() : string.Empty;
        }
    }
}
