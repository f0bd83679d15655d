/*
 * Describes one reward as a currency string, a nullable numeric value and free-form string options
 * keyed by name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasRewardDTO
    {
        [JsonProperty("rewardCurrency")]
        public string RewardCurrency;
        
        [JsonProperty("rewardOptions")]
        public Dictionary<string, string> RewardOptions;
        
        [JsonProperty("rewardValue")]
        public double? RewardValue;
    }    
}
