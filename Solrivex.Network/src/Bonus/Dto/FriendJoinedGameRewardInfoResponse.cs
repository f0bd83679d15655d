/*
 * Wrapper whose JSON has one rewardInfo object read as FriendJoinedGameRewardInfoDTO.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class FriendJoinedGameRewardInfoResponse
    {
        [JsonProperty("rewardInfo")]
        public FriendJoinedGameRewardInfoDTO RewardInfo;

    }

}
