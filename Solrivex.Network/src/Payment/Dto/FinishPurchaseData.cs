/*
 * One item of a batch FinishPurchasesRequest; it has the same JSON fields as FinishPurchaseRequest
 * except timeZoneId, which the batch sends once for all items.
 */
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class FinishPurchaseData
    {
        [JsonProperty("localCurrencyAmount")]
        public double? LocalCurrencyAmount;
        [JsonProperty("localCurrencyCode")]
        public string LocalCurrencyCode;
        [JsonProperty("purchaseValidationInfo")]
        public string PurchaseValidationInfo;
        [JsonProperty("signature")]
        public string Signature;
        [JsonProperty("transactionId")]
        public long? TransactionId;
    }
}
