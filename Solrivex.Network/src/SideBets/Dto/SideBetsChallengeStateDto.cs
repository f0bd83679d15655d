/*
 * Holds one challenge state read from JSON: progress counters, flags, amounts, and the machine,
 * rank and task type it belongs to.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsChallengeStateDto
  {
    /// <summary>
    /// Every numeric and flag field is nullable, so a key missing from the JSON leaves null rather
    /// than 0 or false.
    /// </summary>
    [JsonProperty("amount")]
    public double? Amount;

    [JsonProperty("collected")]
    public bool? Collected;

    [JsonProperty("completed")]
    public bool? Completed;

    [JsonProperty("currentCountSpins")]
    public int? CurrentCountSpins;

    [JsonProperty("currentTimes")]
    public int? CurrentTimes;

    [JsonProperty("goalTimes")]
    public int? GoalTimes;

    [JsonProperty("machineId")]
    public string MachineId;

    [JsonProperty("maxCountSpins")]
    public int? MaxCountSpins;

    [JsonProperty("rank")]
    public string Rank;

    [JsonProperty("taskType")]
    public string TaskType;

    [JsonProperty("totalAmount")]
    public double? TotalAmount;
  }
}
