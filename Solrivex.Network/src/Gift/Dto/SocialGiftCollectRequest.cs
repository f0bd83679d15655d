/*
 * Request body carrying a token string and a gift type, plus a time zone id, on top of the
 * BaseRequest fields.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class SocialGiftCollectRequest : BaseRequest
    {
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

        [JsonProperty("token")]
        public string Token;

        [JsonProperty("type")]
        public string Type;
    }
}
