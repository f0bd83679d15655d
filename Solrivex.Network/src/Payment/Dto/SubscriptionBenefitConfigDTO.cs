/*
 * Wraps the list of benefit config entries that SubscriptionInfoResponse sends under "configs".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class SubscriptionBenefitConfigDTO
    {
        [JsonProperty("configs")]
        public List<SubscriptionBenefitConfigEntryDTO> Configs;
    }
}
