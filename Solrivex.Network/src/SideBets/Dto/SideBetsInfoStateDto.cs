/*
 * Combines the allowed machine ids with the nested challenge states, as returned by
 * GetCurrentInfoState.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsInfoStateDto
  {
    [JsonProperty("allowedMachines")]
    public List<string> AllowedMachines;

    [JsonProperty("sideBetsChallengeStates")]
    public SideBetsChallengeStatesDto SideBetsChallengeStates;
  }
}
