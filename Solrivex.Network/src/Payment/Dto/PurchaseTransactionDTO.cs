/*
 * One purchase transaction as the JSON carries it: the user, product, payment option, feature and
 * item type and value; cost, local amount and currency, platform and source; status and times;
 * validation data and signature; and extra items and parameters. FinishedPurchaseDTO embeds it,
 * and its transactionId, signature and local currency fields share JSON names with
 * FinishPurchaseRequest.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class PurchaseTransactionDTO
    {
        [JsonProperty("alternativeOption")]
        public PaymentOptionDTO AlternativeOption;
        [JsonProperty("authId")]
        public long? AuthId;
        [JsonProperty("cost")]
        public double? Cost;
        [JsonProperty("extraParams")]
        public List<MapEntryStringValueDTO> ExtraParams;
        [JsonProperty("extraPurchaseItems")]
        public List<ExtraPurchaseItemDTO> ExtraPurchaseItems;
        [JsonProperty("featureId")]
        public long? FeatureId;
        [JsonProperty("lastUpdateTime")]
        public long? LastUpdateTime;
        [JsonProperty("localCurrencyAmount")]
        public double? LocalCurrencyAmount;
        [JsonProperty("localCurrencyCode")]
        public string LocalCurrencyCode;
        [JsonProperty("paymentOptionId")]
        public long? PaymentOptionId;
        [JsonProperty("platform")]
        public string Platform;
        [JsonProperty("productId")]
        public string ProductId;
        [JsonProperty("purchaseIdentifier")]
        public string PurchaseIdentifier;
        [JsonProperty("purchaseItemType")]
        public string PurchaseItemType;
        [JsonProperty("purchaseItemValue")]
        public double? PurchaseItemValue;
        /// <summary>
        /// Keyed "purchaseValidationData", not "purchaseValidationInfo" as in the finish requests,
        /// so values do not map across by name.
        /// </summary>
        [JsonProperty("purchaseValidationData")]
        public string PurchaseValidationData;
        [JsonProperty("signature")]
        public string Signature;
        [JsonProperty("source")]
        public string Source;
        [JsonProperty("startTime")]
        public long? StartTime;
        [JsonProperty("status")]
        public string Status;
        /// <summary>
        /// Nullable flag; null means the key was absent, which is distinct from false.
        /// </summary>
        [JsonProperty("subscription")]
        public bool? Subscription;
        [JsonProperty("transactionId")]
        public long? TransactionId;
        [JsonProperty("userId")]
        public long? UserId;
    }
}
