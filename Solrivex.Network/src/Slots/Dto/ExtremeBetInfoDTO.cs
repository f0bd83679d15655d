/*
 * Bet limits: a list of bets, a multiplier, a minimum required balance, and a ratio of balance to
 * maximum bet.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class ExtremeBetInfoDTO
  {
    /// <summary>
    /// The ratio and the minimum balance are each sent separately; this class does not derive
    /// either from the other.
    /// </summary>
    [JsonProperty(PropertyName = "balanceToMaxbetRatio")]
    public double? BalanceToMaxbetRatio;

    [JsonProperty(PropertyName = "bets")]
    public List<double?> Bets;

    [JsonProperty(PropertyName = "minBalanceRequired")]
    public double? MinBalanceRequired;

    [JsonProperty(PropertyName = "multiplier")]
    public int? Multiplier;
  }
}
