/*
 * Sharing bonus settings with a nullable reward amount, id and level, each left null when its key
 * is missing.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusConfig
    {
        [JsonProperty(PropertyName = "reward")]
        public double? Reward;
        [JsonProperty(PropertyName = "id")]
        public long? Id;
        [JsonProperty(PropertyName = "level")]
        public int? Level;
    }
}
