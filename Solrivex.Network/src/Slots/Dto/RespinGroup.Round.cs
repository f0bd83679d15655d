/*
 * A single respin round read from JSON: reel grid, fixed positions, win lines, spec groups,
 * multiplier and round win.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
public class RespinGroup
{
    [JsonProperty("symbolId")]
    public int? SymbolId;


    /// <summary>
    /// Bound to the JSON key newViewReels despite the field name; the nested lists allow null
    /// cells.
    /// </summary>
    [JsonProperty("newViewReels")]
    public List<List<int?>> ViewReels;


    [JsonProperty("fixedPositions")]
    public List<int?> FixedPositions;


    [JsonProperty("defaultSpecGroups")]
    public List<DefaultSpecGroup> DefaultSpecGroups;


    [JsonProperty("winLines")]
    public List<WinLine> WinLines;


    [JsonProperty("multiplier")]
    public int? Multiplier;


    [JsonProperty("roundWin")]
    public double? RoundWin;


    [JsonProperty("type")]
    public string Type;

}
}
