/*
 * Maps board-game progress from JSON; every field is nullable, so any key missing from the payload
 * stays null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class BoardGameProgressDTO {
        [JsonProperty("goal")] public double? Goal;
        [JsonProperty("progress")] public double? Progress;
        [JsonProperty("spinsCount")] public int? SpinsCount;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
    }
}
