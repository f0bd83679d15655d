/*
 * Sharing bonus configuration with nullable id, level and reward; the reward is a double, so
 * fractions are kept.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusConfigDTO
    {
        [JsonProperty("id")]
        public long? Id;
        
        [JsonProperty("level")] 
        public int? Level;

        [JsonProperty("reward")]
        public double? Reward;
    }
}
