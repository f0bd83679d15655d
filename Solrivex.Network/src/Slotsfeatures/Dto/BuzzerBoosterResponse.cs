/*
 * Describes one buzzer booster: its id, state string, multiplier, gift token and two time values.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class BuzzerBoosterResponse
  {
    /// <summary>
    /// Both time values are long? fields, so they stay null when the JSON omits them.
    /// </summary>
    [JsonProperty("durationSeconds")]
    public long? DurationSeconds;

    [JsonProperty("giftToken")]
    public string GiftToken;

    [JsonProperty("id")]
    public string Id;

    [JsonProperty("multiplier")]
    public double? Multiplier;

    [JsonProperty("state")]
    public string State;

    [JsonProperty("timeToEndMs")]
    public long? TimeToEndMs;
  }
}
