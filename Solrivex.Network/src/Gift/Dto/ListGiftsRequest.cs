/*
 * Request body with a nullable count and a time zone id, where an unset count stays null.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class ListGiftsRequest : BaseRequest
    {
        [JsonProperty("count")]
        public int? Count;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
