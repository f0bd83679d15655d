/*
 * Maps the benefits config reply: a list of tiers, each with a tier name, optional numeric start
 * and end, and double-valued parameters; UserTierInfoResponse reuses the tier type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class ContributionClientConfigResponse
    {
        [JsonProperty("tiers")]
        public List<TierBenefitsConfigDTO> Tiers;
    }

    public class TierBenefitsConfigDTO
    {
        [JsonProperty("data")]
        public List<Common.Dto.KeyValueActionParam_Double> Data;

        /// <summary>
        /// Nullable, so a bound missing from the JSON stays null instead of reading as zero.
        /// </summary>
        [JsonProperty("end")]
        public double? End;

        [JsonProperty("start")]
        public double? Start;

        [JsonProperty("tier")]
        public string Tier;
    }
}
