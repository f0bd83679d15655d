/*
 * Holds buzzer booster settings, a timeToEndMs value and a win to bet ratio, both null when
 * absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class BuzzerBoosterConfigResponse
  {
    [JsonProperty("timeToEndMs")]
    public long? TimeToEndMs;

    [JsonProperty("winBetRatio")]
    public double? WinBetRatio;
  }
}
