/*
 * Response of the info, skip and start calls: reward boundaries, parlay list, parlay state and a
 * user.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class UserParlaysInfo {
        [JsonProperty("rewards")]
        public ParlayRewardBoundaries Rewards;

        [JsonProperty("parlays")]
        public List<Parlay> Parlays;

        [JsonProperty("userParlayState")]
        public UserParlayState UserParlayState;

        [JsonProperty("user")]
        public User User;
    }
}
