/*
 * A "ppPurchase" payment page event whose value is the purchase enum's description. It has an
 * optional transaction id, plus builder methods that change the additional text, which starts as
 * the picture URL.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class PPPurchaseEvent : PPBaseEvent<PPPurchaseEvent>
    {
        private readonly PurchaseValue _value;
        private long? _txId;

        public PPPurchaseEvent(PurchaseValue value, string initiator, int ppId, string ppOptionType,
            string pictureUrl)
            : base("ppPurchase", initiator, ppId, ppOptionType, pictureUrl)
        {
            _value = value;
        }

        public PPPurchaseEvent WithTransactionId(long? txId)
        {
            _txId = txId;
            return this;
        }

        public PPPurchaseEvent WithErrorMessage(string message)
        {
            // A null text is made empty first, so the message is appended directly and a null
            // start leaves just the message.
            if (Additional == null) Additional = string.Empty;
            Additional += message;
            return this;
        }

        public PPPurchaseEvent WithParams(string product)
        {
            // Replaces the additional text, dropping any picture URL or message set before.
            Additional = $"{product}";
            return this;
        }

        /// <summary>
        /// For example, ("gold", "USD", 4.99) gives "gold, USD 4.99"; amount is formatted with the
        /// invariant culture, so a decimal comma cannot split the field.
        /// </summary>
        public PPPurchaseEvent WithParams(string product, string currencyCode, double amount)
        {
            Additional = $"{product}, {currencyCode} {amount.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            return this;
        }

        protected override PPPurchaseEvent Self
        {
            get { return this; }
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
            // Without a transaction id the field is set to an empty string, overwriting any value
            // the base wrote.
            model.TransactionId = _txId.HasValue ? _txId.Value.ToString() : string.Empty;
        }
    }
}
