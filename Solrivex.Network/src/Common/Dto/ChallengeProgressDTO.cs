/*
 * Links a challenge id to its nested task progress and remaining time, all nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ChallengeProgressDTO
    {
        [JsonProperty("challengeId")] public long? ChallengeId;
        [JsonProperty("task")] public TaskProgressDTO Task;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
    }
}
