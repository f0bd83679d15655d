/*
 * State of a booster game: an active id held as a string, a booster win amount and a win amount
 * (both nullable doubles), and a win name.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BuzzerBoosterGameStateDTO
  {
    [JsonProperty(PropertyName = "activeId")]
    public string ActiveId;

    [JsonProperty(PropertyName = "boosterWinAmount")]
    public double? BoosterWinAmount;

    [JsonProperty(PropertyName = "winAmount")]
    public double? WinAmount;

    [JsonProperty(PropertyName = "winName")]
    public string WinName;
  }
}
