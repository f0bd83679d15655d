/*
 * Pairs a bet with an effective bet, both nullable doubles; the class does not derive one from the
 * other.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class ExtraBetDTO
  {
    [JsonProperty(PropertyName = "bet")]
    public double? Bet;

    [JsonProperty(PropertyName = "effectiveBet")]
    public double? EffectiveBet;

  }
}
