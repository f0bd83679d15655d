/*
 * One album as the server sends it: its id, its type, its reward state and the cards it holds.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Album.Dto
{
    public class AlbumHLDTO
    {
        /// <summary>
        /// Elements are AlbumCardHLDTO, which carries every CardHLDTO field.
        /// </summary>
        [JsonProperty("cards")]
        public List<AlbumCardHLDTO> Cards;
        [JsonProperty("id")]
        public int? Id;
        [JsonProperty("reward")]
        public double? Reward;
        [JsonProperty("rewarded")]
        public bool? Rewarded;
        [JsonProperty("type")]
        public string Type;
    }
}
