/*
 * Request extending BaseRequest with invited friend identifiers as strings, a social type, and a
 * time zone identifier.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationBonusRequest : BaseRequest
    {
        /// <summary>
        /// A null list and an empty list serialize differently, so callers should pick one
        /// deliberately.
        /// </summary>
        [JsonProperty("invitedFriends")]
        public List<string> InvitedFriends;

        [JsonProperty("socialType")]
        public string SocialType;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

    }

}
