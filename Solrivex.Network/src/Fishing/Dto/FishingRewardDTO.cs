/*
 * Maps one reward: a currency string, a nullable numeric value, and free-form string options keyed
 * by name. FishingMissionDTO and FishingRoundStateDTO both use it.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingRewardDTO
    {
        [Newtonsoft.Json.JsonProperty("rewardCurrency")]
        public string RewardCurrency;
        [Newtonsoft.Json.JsonProperty("rewardOptions")]
        public Dictionary<string, string> RewardOptions;
        [Newtonsoft.Json.JsonProperty("rewardValue")]
        public double? RewardValue;
    }
}
