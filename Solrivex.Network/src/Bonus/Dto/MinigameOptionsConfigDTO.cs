/*
 * Mini game option settings: choices and total as optional longs, and offset and step as optional
 * doubles.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameOptionsConfigDTO
    {
        [JsonProperty("choices")]
        public long? Choices;

        [JsonProperty("offset")]
        public double? Offset;

        [JsonProperty("step")]
        public double? Step;

        [JsonProperty("total")]
        public long? Total;

    }

}
