/*
 * Request body naming one album by id, added to BaseRequest's fields.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class RewardAlbumRequest : BaseRequest
    {
        [JsonProperty("albumId")]
        public int? AlbumId;
    }
}
