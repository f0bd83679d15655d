/*
 * Batch reply holding one FinishedPurchaseDTO per element of the "responses" array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class FinishPurchasesResponse
    {
        [JsonProperty("responses")]
        public List<FinishedPurchaseDTO> Responses;
    }
}
