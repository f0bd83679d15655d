/*
 * Outcome of a bonus game: bet and bet calculation, line count, multiplier, several win amounts,
 * winning lines, spec groups and a winning name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BonusResultDTO
  {
    [JsonProperty(PropertyName = "additionWin")]
    public double? AdditionWin;

    [JsonProperty(PropertyName = "bet")]
    public double? Bet;

    [JsonProperty(PropertyName = "betCalculation")]
    public string BetCalculation;

    /// <summary>
    /// BonusWin is a whole-number long, unlike the double-typed TotalWin and AdditionWin.
    /// </summary>
    [JsonProperty(PropertyName = "bonusWin")]
    public long? BonusWin;

    [JsonProperty(PropertyName = "lines")]
    public int? Lines;

    [JsonProperty(PropertyName = "multiplier")]
    public int? Multiplier;

    [JsonProperty(PropertyName = "specGroups")]
    public List<DefaultSpecGroupDTO> SpecGroups;

    [JsonProperty(PropertyName = "totalWin")]
    public double? TotalWin;

    /// <summary>
    /// Bound to the all-lowercase key winlines, whereas CollapsingRoundDTO uses winLines.
    /// </summary>
    [JsonProperty(PropertyName = "winlines")]
    public List<WinLineDTO> Winlines;

    [JsonProperty(PropertyName = "winningName")]
    public string WinningName;
  }
}
