/*
 * Extra-win feature data: the symbol and its positions, win lines, the win before the feature, and
 * the feature's own win.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class ExtraWinSymbolsSpecGroupDTO
  {
    /// <summary>
    /// FeatureWin and WinBeforeFeature are separate doubles, and any sum of the two is left to
    /// callers.
    /// </summary>
    [JsonProperty(PropertyName = "featureWin")]
    public double? FeatureWin;

    [JsonProperty(PropertyName = "positions")]
    public List<int?> Positions;

    [JsonProperty(PropertyName = "symbolId")]
    public int? SymbolId;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "winBeforeFeature")]
    public double? WinBeforeFeature;

    [JsonProperty(PropertyName = "winLines")]
    public List<WinLineDTO> WinLines;
  }
}
