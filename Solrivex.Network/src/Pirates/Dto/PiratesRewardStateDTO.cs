/*
 * Reward response holding a gift token, an amount, a full PiratesStateDTO and an UpdatedUserDTO
 * from the common DTOs, each null when its key is absent.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesRewardStateDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;

        [JsonProperty("state")]
        public PiratesStateDTO State;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
