/*
 * A win entry from JSON: a nullable position list, a symbol, a type string and an integer value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
public class WinPostion
{
    [JsonProperty("positions")]
    public List<int?> Positions;


    [JsonProperty("symbol")]
    public int? Symbol;


    [JsonProperty("type")]
    public string Type;


    [JsonProperty("value")]
    public int? Value;

}
}
