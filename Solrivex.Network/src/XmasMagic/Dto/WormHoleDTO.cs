/*
 * Carries one wormhole entry by JSON key: map and step indices, integer start and end, a rewarded
 * flag and time to end, all nullable so absent keys stay null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class WormHoleDTO
    {
        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("stepIndex")]
        public int? StepIndex;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("wormholeEnd")]
        public int? WormholeEnd;

        [JsonProperty("wormholeStart")]
        public int? WormholeStart;
    }
}
