/*
 * Groups a nullable points amount, a list of users and an update record from one JSON object.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class CollectFriendJoinedGameRewardResponse
    {
        [JsonProperty(PropertyName = "contributionPoints")]
        public double? ContributionPoints;
        [JsonProperty(PropertyName = "joinedUsers")]
        public List<Solrivex.Network.Api.Common.Dto.User> JoinedUsers;

        /// <summary>
        /// The list uses the common-namespace User while this field uses the bonus-namespace
        /// UpdatedUser, and the fully qualified names keep the two apart.
        /// </summary>
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Bonus.Dto.UpdatedUser User;
    }
}
