/*
 * Holds the result of collecting a CRM round reward: the collectibles list, a gift token string,
 * and a campaign state in the same shape that GetCRMCampaignState returns.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CrmCampaign.Dto
{
    public class CRMRoundRewardResponse
    {
        [JsonProperty("collectibles")]
        public List<SimpleCompensationDTO> Collectibles;

        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("state")]
        public CRMCampaignStateResponse State;
    }
}
