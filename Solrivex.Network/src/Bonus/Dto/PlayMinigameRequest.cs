/*
 * Request extending BaseRequest with an optional integer choice and a time zone identifier.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PlayMinigameRequest : BaseRequest
    {
        [JsonProperty("choice")]
        public int? Choice;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

    }

}
