/*
 * Pairs a bet value with its machine task groups, read from the JSON keys bet and tasks.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsBetMachineTaskDto
  {
    [JsonProperty("bet")]
    public double? Bet;

    [JsonProperty("tasks")]
    public List<SideBetsMachineTasksDto> Tasks;
  }
}
