/*
 * Adds a timeZoneId string, under that JSON key, to the fields BaseRequest carries.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class BaseGiftRequest : BaseRequest
    {
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
