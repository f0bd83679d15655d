/*
 * Request payload extending BaseRequest with a social type and a time zone identifier, both plain
 * strings.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class BaseInvitationBonusRequest : BaseRequest
    {
        [JsonProperty("socialType")]
        public string SocialType;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

    }

}
