/*
 * Request body that picks a duplicate-store prize by id, added to BaseRequest's fields.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class DuplicatePrizeRequest : BaseRequest
    {
        [JsonProperty("prizeId")]
        public int? PrizeId;
    }
}
