/*
 * Response read by PlinkoApiService.RewardRound. It pairs a gift token and reward amount with a
 * full PlinkoStateDTO and an UpdatedUserDTO.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class PlinkoRewardRoundDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;
        
        [JsonProperty("rewardAmount")]
        public double? RewardAmount;

        [JsonProperty("state")]
        public PlinkoStateDTO State;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
