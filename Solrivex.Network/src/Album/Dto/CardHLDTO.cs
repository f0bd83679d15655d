/*
 * Per-card JSON fields shared by album card lists and by the duplicate and new card lists in
 * unpack results.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class CardHLDTO
    {
        /// <summary>
        /// Every field is nullable, so a key missing from the JSON leaves the field null.
        /// </summary>
        [JsonProperty("albumId")]
        public int? AlbumId;
        [JsonProperty("id")]
        public int? Id;
        [JsonProperty("opened")]
        public bool? Opened;
        [JsonProperty("position")]
        public int? Position;
        [JsonProperty("rank")]
        public int? Rank;
        [JsonProperty("seen")]
        public bool? Seen;
        [JsonProperty("type")]
        public string Type;
    }
}
