/*
 * One entry of a biggest-wins list, pairing a name and a long user id with a fractional total win.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BiggestWinDTO
  {
    [JsonProperty(PropertyName = "name")]
    public string Name;

    [JsonProperty(PropertyName = "totalWin")]
    public double? TotalWin;

    [JsonProperty(PropertyName = "userId")]
    public long? UserId;
  }
}
