/*
 * Describes one competition reward: currency, strategy, a nullable value and options.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class CompetitionRewardConfigDTO
    {
        [JsonProperty("rewardCurrency")] public string RewardCurrency;
        /// <summary>
        /// Typed as JsonMap, which declares no fields.
        /// </summary>
        [JsonProperty("rewardOptions")] public JsonMap RewardOptions;
        [JsonProperty("rewardStrategy")] public string RewardStrategy;
        [JsonProperty("rewardValue")] public double? RewardValue;
    }
}
