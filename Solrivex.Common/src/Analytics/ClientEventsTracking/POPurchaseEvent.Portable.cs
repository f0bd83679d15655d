/*
 * Personal-offer purchase-step event ("poPurchase") built fluently. The constructor fixes the
 * step, and WithParams, WithErrorMessage and WithTransactionId change Additional and the
 * transaction id on the same instance before tracking. FillEventModel writes the step's
 * description to EventValue and writes the transaction id, or an empty string when none was set,
 * to TransactionId.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Network.Api.Payment.Dto;
    using Solrivex.Shared.Utils;

    public class POPurchaseEvent : POBaseEvent
    {
        private readonly POPurchaseValue _value;

        private long? _txId;

        public POPurchaseEvent(POPurchaseValue value, POInitiator initiator, PersonalOffer offer)
            : base("poPurchase", initiator, offer)
        {
            _value = value;
        }

        public POPurchaseEvent WithTransactionId(long? txId)
        {
            _txId = txId;
            return this;
        }

        /// <summary>
        /// Replaces any earlier Additional with the four values joined by ", ".
        /// </summary>
        public POPurchaseEvent WithParams(double cost, string product, string currencyCode, double amoun)
        {
            Additional = string.Format("{0}, {1}, {2}, {3}", cost, product, currencyCode, amoun);

            return this;
        }

        public POPurchaseEvent WithParams(string product)
        {
            Additional = product;

            return this;
        }

        /// <summary>
        /// Appends to whatever Additional holds, treating null as empty, with no separator in
        /// between. It must come after WithParams, since a later WithParams would overwrite the
        /// message.
        /// </summary>
        public POPurchaseEvent WithErrorMessage(string msg)
        {
            if (Additional == null)
            {
                Additional = string.Empty;
            }

            Additional += msg;

            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();

            model.TransactionId = _txId.HasValue ? _txId.Value.ToString() : string.Empty;
        }
    }
}
