/*
 * Wraps the list of challenge states found under the JSON key states.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsChallengeStatesDto
  {
    [JsonProperty("states")]
    public List<SideBetsChallengeStateDto> States;
  }
}
