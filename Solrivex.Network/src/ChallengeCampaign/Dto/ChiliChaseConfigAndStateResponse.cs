/*
 * Extends the state response with a challenge list, gift token and resource URL, so one payload
 * carries both the configuration and the current progress fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
    public class ChiliChaseConfigAndStateResponse : ChiliChaseStateResponse
    {
        [JsonProperty("challenges")]
        public List<CampaignsChallengeDTO> Challenges;

        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("resourceUrl")]
        public string ResourceUrl;
    }
}
