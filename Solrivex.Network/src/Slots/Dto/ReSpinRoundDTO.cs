/*
 * Describes one round inside a ReSpinGroupDTO: fixed and new reel data, positions, a multiplier, a
 * round win, a symbol id and type, and the win lines, win positions and winning name. Every field
 * is a reference or nullable type, so any key the JSON omits reads as null.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class ReSpinRoundDTO
    {
        [JsonProperty("defaultSpecGroups")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.DefaultSpecGroupDTO> DefaultSpecGroups;
        [JsonProperty("fixedPositions")]
        public System.Collections.Generic.List<System.Nullable<int>> FixedPositions;
        [JsonProperty("multiplier")]
        public System.Nullable<int> Multiplier;
        /// <summary>
        /// NewReels is a flat list, while NewViewReels below is a list of lists, so the two hold
        /// reel data in different shapes.
        /// </summary>
        [JsonProperty("newReels")]
        public System.Collections.Generic.List<System.Nullable<int>> NewReels;
        [JsonProperty("newViewReels")]
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Nullable<int>>> NewViewReels;
        [JsonProperty("positions")]
        public System.Collections.Generic.List<System.Nullable<int>> Positions;
        [JsonProperty("roundWin")]
        public System.Nullable<double> RoundWin;
        [JsonProperty("symbolId")]
        public System.Nullable<int> SymbolId;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("winLines")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.WinLineDTO> WinLines;
        [JsonProperty("winPositions")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.WinPositionDTO> WinPositions;
        [JsonProperty("winningName")]
        public string WinningName;
    }
}
