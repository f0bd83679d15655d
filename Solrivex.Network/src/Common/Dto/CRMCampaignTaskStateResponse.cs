/*
 * Describes one campaign task's state as mapped from JSON: goal, progress and reward as nullable
 * doubles, its type and description, collectible rewards and machine ids.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {

    public class CRMCampaignTaskStateResponse {
        [JsonProperty("collectibles")] public List<SimpleCompensationConfigEntryResponse> Collectibles;
        [JsonProperty("description")] public string Description;
        [JsonProperty("goal")] public double? Goal;
        [JsonProperty("machineIds")] public List<string> MachineIds;
        [JsonProperty("progress")] public double? Progress;
        [JsonProperty("reward")] public double? Reward;
        [JsonProperty("taskType")] public string TaskType;
    }
}
