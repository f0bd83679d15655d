/*
 * Holds a contest booster's state as read from JSON. It carries the counters, the multiplier, and
 * the start, end and free-collect times, given both as timestamps and as durations beside NowTs.
 * Every field is nullable, so any key the payload omits stays null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class ContestBoosterDTO
    {
        [JsonProperty("boosterEndTs")]
        public long? BoosterEndTs;

        [JsonProperty("boosterStartTs")]
        public long? BoosterStartTs;

        [JsonProperty("boostersCount")]
        public int? BoostersCount;

        [JsonProperty("lastFreeCollectTs")]
        public long? LastFreeCollectTs;

        [JsonProperty("msToBoosterEnd")]
        public long? MsToBoosterEnd;

        [JsonProperty("msToFreeCollect")]
        public long? MsToFreeCollect;

        [JsonProperty("multiplier")]
        public int? Multiplier;

        [JsonProperty("nextFreeCollectTs")]
        public long? NextFreeCollectTs;

        [JsonProperty("nowTs")]
        public long? NowTs;
    }
}
