/*
 * Request body for starting a purchase of a payment option and feature, naming the purchase
 * service and a source string; both ids are nullable longs.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class StartPurchaseRequest : BaseRequest
    {
        [JsonProperty("featureId")]
        public long? FeatureId;
        [JsonProperty("paymentOptionId")]
        public long? PaymentOptionId;
        [JsonProperty("purchaseServiceName")]
        public string PurchaseServiceName;
        [JsonProperty("source")]
        public string Source;
    }
}
