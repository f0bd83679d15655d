/*
 * Request body that adds a screen resolution and a time zone id, serialized as "resolution" and
 * "timeZoneId", to the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class BaseResolutionTimeZoneAwareRequest : BaseRequest
    {
        [JsonProperty("resolution")]
        public string Resolution;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
