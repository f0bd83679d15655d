/*
 * Maps a challenge spanning a range of levels: start and end level, prize, duration and remaining
 * time in milliseconds, and started, finished and rewarded flags.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class LevelMapChallengeDTO
    {
        [JsonProperty("durationMs")] public long? DurationMs;
        [JsonProperty("endLevel")] public int EndLevel;
        [JsonProperty("finished")] public bool? Finished;
        [JsonProperty("prize")] public long? Prize;
        [JsonProperty("rewarded")] public bool? Rewarded;
        [JsonProperty("startLevel")] public int StartLevel;
        [JsonProperty("started")] public bool? Started;
        [JsonProperty("timeToEndMs")] public long? TimeToEndMs;
    }
}
