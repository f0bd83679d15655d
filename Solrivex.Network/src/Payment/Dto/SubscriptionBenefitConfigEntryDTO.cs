/*
 * One benefit config: a type, a description and its benefits as string-valued key entries, the
 * same entry type that PurchaseTransactionDTO uses for extraParams.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class SubscriptionBenefitConfigEntryDTO
    {
        [JsonProperty("benefits")]
        public List<MapEntryStringValueDTO> Benefits;
        [JsonProperty("description")]
        public string Description;
        [JsonProperty("type")]
        public string Type;
    }
}
