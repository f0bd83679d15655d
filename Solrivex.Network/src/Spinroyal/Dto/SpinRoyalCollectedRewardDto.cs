/*
 * Maps the reply returned by CollectReward: a gift token, the refreshed spin royal state and the
 * updated user.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Spinroyal.Dto
{
    public class SpinRoyalCollectedRewardDto
    {
        [JsonProperty("giftToken")] public string GiftToken;
        [JsonProperty("state")] public SpinRoyalDto State;
        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
    }
}
