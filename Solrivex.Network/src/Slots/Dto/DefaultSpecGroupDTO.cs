/*
 * Generic spec group used by bonus results and collapsing rounds. It holds positions in flat and
 * 2D forms, per-position wins, previous positions and symbol, spread modules, and two total-win
 * fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class DefaultSpecGroupDTO
  {
    [JsonProperty(PropertyName = "collectCount")]
    public int? CollectCount;

    [JsonProperty(PropertyName = "positions")]
    public List<int?> Positions;

    /// <summary>
    /// The 2D lists are lists of lists with no enforced shape, so rows may differ in length, and
    /// nothing here ties them to the flat Positions or PositionsWin lists.
    /// </summary>
    [JsonProperty(PropertyName = "positions2d")]
    public List<List<int?>> Positions2d;

    [JsonProperty(PropertyName = "positionsWin")]
    public List<double?> PositionsWin;

    [JsonProperty(PropertyName = "positionsWin2d")]
    public List<List<double?>> PositionsWin2d;

    [JsonProperty(PropertyName = "previousPositions")]
    public List<int?> PreviousPositions;

    [JsonProperty(PropertyName = "previousSymbolId")]
    public int? PreviousSymbolId;

    [JsonProperty(PropertyName = "spreadModules")]
    public List<long?> SpreadModules;

    [JsonProperty(PropertyName = "subType")]
    public string SubType;

    [JsonProperty(PropertyName = "symbolId")]
    public int? SymbolId;

    /// <summary>
    /// TotalWin is an int, and TotalwinDouble is a double bound to a separate key spelled with a
    /// lowercase w; the class does not keep the two in step.
    /// </summary>
    [JsonProperty(PropertyName = "totalWin")]
    public int? TotalWin;

    [JsonProperty(PropertyName = "totalwinDouble")]
    public double? TotalwinDouble;

    [JsonProperty(PropertyName = "type")]
    public string Type;
  }
}
