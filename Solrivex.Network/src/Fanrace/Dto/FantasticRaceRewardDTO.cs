/*
 * One reward made of a currency name, a nullable numeric value and a string-to-string options map
 * taken as-is from JSON.
 */
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceRewardDTO
    {
        [JsonProperty(PropertyName = "rewardCurrency")]
        public string RewardCurrency;

        [JsonProperty(PropertyName = "rewardOptions")]
        public Dictionary<string, string> RewardOptions;

        [JsonProperty(PropertyName = "rewardValue")]
        public double? RewardValue;
    
    }
}
