/*
 * Batch form of FinishPurchaseRequest: a list of FinishPurchaseData items that share one
 * timeZoneId.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class FinishPurchasesRequest : BaseRequest
    {
        [JsonProperty("requests")]
        public List<FinishPurchaseData> Requests;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
