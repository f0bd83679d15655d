/*
 * Maps the running competition from JSON: id, icon and win-popup resource URIs, remaining time, a
 * contributed flag, its reward configurations and its tasks.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class ActiveCompetitionDTO
    {
        [JsonProperty("contributed")] public bool? Contributed;
        [JsonProperty("iconResourceUri")] public string IconResourceUri;
        [JsonProperty("id")] public long? Id;
        [JsonProperty("rewards")] public List<CompetitionRewardConfigDTO> Rewards;
        [JsonProperty("tasks")] public List<CompetitionTaskDTO> Tasks;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
        [JsonProperty("winPopupResourceUri")] public string WinPopupResourceUri;
    }
}
