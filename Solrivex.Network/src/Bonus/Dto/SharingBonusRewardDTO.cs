/*
 * Sharing bonus outcome made of a list of follower users and the updated user, each null when its
 * key is missing.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusRewardDTO
    {
        [JsonProperty("followers")]
        public List<UserDTO> Followers;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
