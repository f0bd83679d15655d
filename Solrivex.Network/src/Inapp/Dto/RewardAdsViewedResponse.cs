/*
 * Response to a rewarded-ad view: ads availability and the updated user, each null when absent
 * from the JSON.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class RewardAdsViewedResponse
    {
        [JsonProperty("adsAvailable")]
        public AdsAvailableDTO AdsAvailable;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
