/*
 * State response extended with a gift token read from "chiliChaseGiftToken" and the updated user
 * data.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
    public class ChiliChaseRoundRewardResponse : ChiliChaseStateResponse
    {
        [JsonProperty("chiliChaseGiftToken")]
        public string ChiliChaseGiftToken;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
