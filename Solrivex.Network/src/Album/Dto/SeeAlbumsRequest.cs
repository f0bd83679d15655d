/*
 * Request body carrying a list of album ids, added to BaseRequest's fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class SeeAlbumsRequest : BaseRequest
    {
        [JsonProperty("albumIds")]
        public List<int> AlbumIds;
    }
}
