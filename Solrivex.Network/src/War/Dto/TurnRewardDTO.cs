/*
 * Carries one reward entry from JSON. RewardAmount is nullable, so a missing amount reads as null
 * instead of 0.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.War.Dto
{
    public class TurnRewardDTO
    {
        [JsonProperty("rank")]
        public string Rank;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;

        [JsonProperty("suite")]
        public string Suite;

        [JsonProperty("type")]
        public string Type;
    }
}
