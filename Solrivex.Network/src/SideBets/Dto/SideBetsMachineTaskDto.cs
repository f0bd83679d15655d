/*
 * Describes one machine task with an amount, a reward multiplier, spin and times counts, and extra
 * parameters.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsMachineTaskDto
  {
    [JsonProperty("amount")]
    public double? Amount;

    /// <summary>
    /// Extra parameters arrive as a list of MapEntryStringValue entries.
    /// </summary>
    [JsonProperty("customParams")]
    public List<MapEntryStringValue> CustomParams;

    [JsonProperty("rewardMultiplier")]
    public double? RewardMultiplier;

    [JsonProperty("spins")]
    public int? Spins;

    [JsonProperty("times")]
    public int? Times;
  }
}
