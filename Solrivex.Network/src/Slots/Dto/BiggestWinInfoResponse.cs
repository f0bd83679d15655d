/*
 * Wraps the list of BiggestWinDTO entries under the key biggestWins; the list is null if the key
 * is missing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BiggestWinInfoResponse
  {
    [JsonProperty(PropertyName = "biggestWins")]
    public List<BiggestWinDTO> BiggestWins;
  }
}
