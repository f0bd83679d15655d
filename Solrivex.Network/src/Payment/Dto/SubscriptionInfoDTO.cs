/*
 * State of one subscription: current and next product and type, platform, purchase token,
 * "recieptId" and transaction id, status, cost, renewal and payment flags, trial data and period
 * bounds.
 */
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class SubscriptionInfoDTO
    {
        [JsonProperty("autoRenewing")]
        public bool? AutoRenewing;
        /// <summary>
        /// The canceledAt, periodStartAt, periodEndAt and trialEndsAt values are nullable longs;
        /// null means the key was absent and must not be read as time zero.
        /// </summary>
        [JsonProperty("canceledAt")]
        public long? CanceledAt;
        [JsonProperty("cost")]
        public double? Cost;
        [JsonProperty("nextProductId")]
        public string NextProductId;
        [JsonProperty("nextType")]
        public string NextType;
        [JsonProperty("paymentCompleted")]
        public bool? PaymentCompleted;
        [JsonProperty("periodEndAt")]
        public long? PeriodEndAt;
        [JsonProperty("periodStartAt")]
        public long? PeriodStartAt;
        [JsonProperty("platform")]
        public string Platform;
        [JsonProperty("productId")]
        public string ProductId;
        [JsonProperty("purchaseToken")]
        public string PurchaseToken;
        /// <summary>
        /// The attribute string must match the server key exactly; changing it leaves RecieptId
        /// null on read.
        /// </summary>
        [JsonProperty("recieptId")]
        public string RecieptId;
        [JsonProperty("status")]
        public string Status;
        [JsonProperty("transactionId")]
        public long? TransactionId;
        [JsonProperty("trial")]
        public bool? Trial;
        [JsonProperty("trialEndsAt")]
        public long? TrialEndsAt;
        [JsonProperty("type")]
        public string Type;
    }
}
