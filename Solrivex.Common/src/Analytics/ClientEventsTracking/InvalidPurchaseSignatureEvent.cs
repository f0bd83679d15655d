/*
 * Purchase invalidSignature event that records the signature string as value and the accompanying
 * info as additional parameters.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class InvalidPurchaseSignatureEvent : BaseClientEvent
    {
        private readonly string _signature;
        private readonly string _info;

        public InvalidPurchaseSignatureEvent(string signature, string info) : base("purchase", "invalidSignature")
        {
            _signature = signature;
            _info = info;
        }

        /// <summary>
        /// Both strings are passed through unchanged, so a null input leaves the matching model
        /// field null.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _signature;
            model.AdditionalParams = _info;
        }
    }
}
