/*
 * Request extending BaseRequest with one optional long identifying who invited the user.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitedUserRequest : BaseRequest
    {
        [JsonProperty("invitedBy")]
        public long? InvitedBy;

    }

}
