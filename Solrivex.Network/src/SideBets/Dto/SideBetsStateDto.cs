/*
 * Result of GetCurrentState: machine tasks grouped by bet, with the current bet, default bet
 * multiplier, machine id and user id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsStateDto
  {
    /// <summary>
    /// Each entry holds one bet value and the task groups under it.
    /// </summary>
    [JsonProperty("betsMachineTasks")]
    public List<SideBetsBetMachineTaskDto> BetsMachineTasks;

    [JsonProperty("currentBet")]
    public int? CurrentBet;

    [JsonProperty("defaultBetMultiplier")]
    public double? DefaultBetMultiplier;

    [JsonProperty("machineId")]
    public string MachineId;

    [JsonProperty("userId")]
    public long? UserId;
  }
}
