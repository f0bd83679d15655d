/*
 * Response of CollectReward, bundling a gift token, the offer state after collection and the
 * updated user record.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.EndlessPersonalOffer.Dto
{
    public class EndlessPersonalOfferCollectedRewardDto
    {
        [JsonProperty(PropertyName = "giftToken")]
        public string GiftToken;
        [JsonProperty(PropertyName = "state")]
        public EndlessPersonalOfferDto State;
        [JsonProperty(PropertyName = "updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
