/*
 * Request base that adds a resolution string and a time zone id to the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class BaseResolutionTimeZoneAwareRequest : BaseRequest
    {
        [JsonProperty("resolution")]
        public string Resolution;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
