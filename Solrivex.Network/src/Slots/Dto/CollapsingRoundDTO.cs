/*
 * One collapsing step: the symbol and positions involved, new reel values, a multiplier, the round
 * win, win lines and nested default spec groups. CollapsingSpecGroupDTO holds a list of these, and
 * CollapsingRoundDTO is also bound directly under collapsingRound.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class CollapsingRoundDTO
  {
    [JsonProperty(PropertyName = "defaultSpecGroups")]
    public List<DefaultSpecGroupDTO> DefaultSpecGroups;

    [JsonProperty(PropertyName = "multiplier")]
    public int? Multiplier;

    [JsonProperty(PropertyName = "newReels")]
    public List<int?> NewReels;

    [JsonProperty(PropertyName = "positions")]
    public List<int?> Positions;

    [JsonProperty(PropertyName = "roundWin")]
    public double? RoundWin;

    [JsonProperty(PropertyName = "symbolId")]
    public int? SymbolId;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "winLines")]
    public List<WinLineDTO> WinLines;
  }
}
