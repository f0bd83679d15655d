/*
 * Adds only a time zone id to the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class BaseTimeZoneAwareRequest : BaseRequest
    {
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
