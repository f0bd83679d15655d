/*
 * Request payload extending BaseRequest with only a time zone identifier string.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class BaseTimeZoneAwareRequest : BaseRequest
    {
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

    }

}
