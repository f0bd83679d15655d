/*
 * Describes one reward: a currency string, a nullable numeric value and a string-to-string options
 * dictionary, each read from its own JSON key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicRewardDTO
    {
        [JsonProperty("rewardCurrency")]
        public string RewardCurrency;

        [JsonProperty("rewardOptions")]
        public Dictionary<string, string> RewardOptions;

        [JsonProperty("rewardValue")]
        public double? RewardValue;
    }
}
