/*
 * Request body carrying the purchase token strings of subscriptions to restore, sent as
 * "purchaseTokens".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class RestoreSubscriptionsRequest : BaseRequest
    {
        [JsonProperty("purchaseTokens")]
        public List<string> PurchaseTokens;
    }
}
