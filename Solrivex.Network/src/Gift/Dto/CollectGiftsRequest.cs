/*
 * Request body listing gifts to collect as TypedGifts groups, each pairing a type with id strings,
 * plus a time zone id.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CollectGiftsRequest : BaseRequest
    {
        [JsonProperty("gifts")]
        public List<TypedGifts> Gifts;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
