/*
 * Describes how a competition reward is given: a strategy and currency string, a value, and
 * options held as a JsonMap.
 */
namespace Solrivex.Network.Api.Competition.Dto
{
    public class CompetitionRewardConfig 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("rewardStrategy")]
        public string RewardStrategy;

        [Newtonsoft.Json.JsonPropertyAttribute("rewardCurrency")]
        public string RewardCurrency;

        /// <summary>
        /// JsonMap declares no members, so Newtonsoft.Json ignores every key inside rewardOptions
        /// and keeps only an empty object.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("rewardOptions")]
        public JsonMap RewardOptions;

        [Newtonsoft.Json.JsonPropertyAttribute("rewardValue")]
        public double? RewardValue;
    }
}
