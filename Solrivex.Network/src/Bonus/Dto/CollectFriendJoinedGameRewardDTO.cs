/*
 * Holds contribution points, the list of users who joined, and an UpdatedUserDTO; each field stays
 * null when its JSON key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class CollectFriendJoinedGameRewardDTO
    {
        [JsonProperty("contributionPoints")]
        public double? ContributionPoints;

        [JsonProperty("joinedUsers")]
        public List<UserDTO> JoinedUsers;

        [JsonProperty("user")]
        public UpdatedUserDTO User;

    }

}
