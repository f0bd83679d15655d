/*
 * Request body naming the purchase transaction to cancel, sent alongside whatever BaseRequest
 * itself serializes.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class CancelPurchaseRequest : BaseRequest
    {
        [JsonProperty("purchaseTransactionId")]
        public long? PurchaseTransactionId;
    }
}
