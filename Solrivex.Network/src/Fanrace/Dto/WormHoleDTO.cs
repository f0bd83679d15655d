/*
 * A wormhole located by map and step index, with start and end ints, a rewarded flag and remaining
 * time; the race state holds a list of these.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class WormHoleDTO
    {
        [JsonProperty(PropertyName = "mapIndex")]
        public int? MapIndex;

        [JsonProperty(PropertyName = "rewarded")]
        public bool? Rewarded;

        [JsonProperty(PropertyName = "stepIndex")]
        public int? StepIndex;

        [JsonProperty(PropertyName = "timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty(PropertyName = "wormholeEnd")]
        public int? WormholeEnd;

        [JsonProperty(PropertyName = "wormholeStart")]
        public int? WormholeStart;
    
    }
}
