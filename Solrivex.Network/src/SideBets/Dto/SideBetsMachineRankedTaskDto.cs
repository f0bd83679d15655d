/*
 * Ties a rank string to one machine task definition.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsMachineRankedTaskDto
  {
    [JsonProperty("rank")]
    public string Rank;

    [JsonProperty("task")]
    public SideBetsMachineTaskDto Task;
  }
}
