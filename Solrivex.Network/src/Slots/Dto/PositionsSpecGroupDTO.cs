/*
 * Ties a list of nullable positions to an optional symbol id and a type string.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class PositionsSpecGroupDTO
    {
        [JsonProperty("positions")]
        public System.Collections.Generic.List<System.Nullable<int>> Positions;
        [JsonProperty("symbolId")]
        public System.Nullable<int> SymbolId;
        [JsonProperty("type")]
        public string Type;
    }
}
