/*
 * Maps one competition task: type, nullable goal and progress, and a string-to-string map of goal
 * options.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class CompetitionTaskDTO
    {
        [JsonProperty("goal")] public double? Goal;
        [JsonProperty("goalOptions")] public Dictionary<string, string> GoalOptions;
        [JsonProperty("progress")] public double? Progress;
        [JsonProperty("type")] public string Type;
    }
}
