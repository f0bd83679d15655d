using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  /// <summary>
  /// One campaign task: its type, goal, progress and reward, plus the machine ids it lists.
  /// </summary>
  public class CRMCampaignTaskProgressDTO
  {
    [JsonProperty(PropertyName = "goal")]
    public double? Goal;

    [JsonProperty(PropertyName = "machineIds")]
    public List<int?> MachineIds;

    /// <summary>
    /// Progress and Goal are both nullable doubles, so Progress / Goal is null when either is
    /// missing. With a Goal of 0, double division gives infinity or NaN instead of throwing; for
    /// example, 30 / 120 gives 0.25.
    /// </summary>
    [JsonProperty(PropertyName = "progress")]
    public double? Progress;

    [JsonProperty(PropertyName = "reward")]
    public double? Reward;

    [JsonProperty(PropertyName = "taskType")]
    public string TaskType;
  }
}
