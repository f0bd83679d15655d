/*
 * Challenge configuration on its own: a challenge list, a resource URL, and a nullable long
 * TimeToEnd that is null when the JSON omits it.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
    public class ChiliChaseConfigResponse
    {
        [JsonProperty("challenges")]
        public List<CampaignsChallengeDTO> Challenges;

        [JsonProperty("resourceUrl")]
        public string ResourceUrl;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
    }
}
