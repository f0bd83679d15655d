/*
 * Carries one round's data for a MultiSpinGroupDTO: spec groups, a grid of view reels, a total
 * win, and the win lines and positions.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class MultiSpinRoundDTO
    {
        [JsonProperty("defaultSpecGroups")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.DefaultSpecGroupDTO> DefaultSpecGroups;
        /// <summary>
        /// The outer list holds inner lists of nullable integers, so [[1,null],[3,4]] reads as two
        /// inner lists, with one null cell kept in place.
        /// </summary>
        [JsonProperty("newViewReels")]
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Nullable<int>>> NewViewReels;
        [JsonProperty("totalWin")]
        public System.Nullable<double> TotalWin;
        [JsonProperty("winLines")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.WinLineDTO> WinLines;
        [JsonProperty("winPositions")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.WinPositionDTO> WinPositions;
    }
}
