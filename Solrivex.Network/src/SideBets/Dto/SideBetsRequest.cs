/*
 * Request body for GetCurrentState, naming the machine and the current bet.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsRequest : BaseRequest
  {
    /// <summary>
    /// Not nullable, so it holds 0 rather than null when it is never assigned.
    /// </summary>
    [JsonProperty("currentBet")]
    public double CurrentBet;

    [JsonProperty("machineId")]
    public string MachineId;
  }
}
