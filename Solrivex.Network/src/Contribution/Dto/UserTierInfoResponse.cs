/*
 * Holds the GetUserTierInfo reply: point ranges for the current and next tier, promotion entries,
 * and tier benefits shaped like the config endpoint's tiers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class UserTierInfoResponse
    {
        [JsonProperty("currentTierPoints")]
        public UserTierPointsRangeDTO CurrentTierPoints;

        [JsonProperty("nextTierPoints")]
        public UserTierPointsRangeDTO NextTierPoints;

        [JsonProperty("promotions")]
        public List<VipPromotionDTO> Promotions;

        [JsonProperty("tiersBenefits")]
        public List<TierBenefitsConfigDTO> TiersBenefits;
    }
}
