/*
 * Carries a reward result as JSON-mapped fields: a gift token, a nullable amount, a nested farm
 * state and an updated user object.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Farm.Dto
{
    public class FarmOfFunRewardDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;

        [JsonProperty("state")]
        public FarmOfFunStateDTO State;

        [JsonProperty("updatedUserDTO")]
        public UpdatedUserDTO UpdatedUserDTO;
    }
}
