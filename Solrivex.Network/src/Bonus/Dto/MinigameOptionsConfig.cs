/*
 * Numeric option settings for a mini game, with total and choices as nullable longs and step and
 * offset as nullable doubles, each null when absent.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameOptionsConfig
    {
        [JsonProperty(PropertyName = "total")]
        public long? Total;
        [JsonProperty(PropertyName = "step")]
        public double? Step;
        [JsonProperty(PropertyName = "offset")]
        public double? Offset;
        [JsonProperty(PropertyName = "choices")]
        public long? Choices;
    }
}
