/*
 * Request body to finish a single purchase, identified by transactionId and carrying validation
 * info, a signature, a local currency amount and code, and a time zone id.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class FinishPurchaseRequest : BaseRequest
    {
        [JsonProperty("localCurrencyAmount")]
        public double? LocalCurrencyAmount;
        [JsonProperty("localCurrencyCode")]
        public string LocalCurrencyCode;
        [JsonProperty("purchaseValidationInfo")]
        public string PurchaseValidationInfo;
        [JsonProperty("signature")]
        public string Signature;
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
        /// <summary>
        /// Nullable, so with Newtonsoft's default settings an unset id is written as null rather
        /// than 0.
        /// </summary>
        [JsonProperty("transactionId")]
        public long? TransactionId;
    }
}
