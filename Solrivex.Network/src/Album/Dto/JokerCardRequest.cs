/*
 * Request body naming an album id and a card id, added to BaseRequest's fields.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class JokerCardRequest : BaseRequest
    {
        [JsonProperty("albumId")]
        public int? AlbumId;
        [JsonProperty("cardId")]
        public int? CardId;
        
    }
}
