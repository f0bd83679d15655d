/*
 * Sharing reward reply holding a list of follower user records and an UpdatedUser, which carries
 * the user together with change amounts.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusReward
    {
        [JsonProperty(PropertyName = "followers")]
        public List<Solrivex.Network.Api.Common.Dto.User> Followers;
        [JsonProperty(PropertyName = "updatedUser")]
        public Solrivex.Network.Api.Bonus.Dto.UpdatedUser UpdatedUser;
    }
}
