/*
 * Request body that adds the chosen challenge type, sent as "challengeType", to the BaseRequest
 * fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
    public class ChiliChaseStartChallengeRequest : BaseRequest
    {
        [JsonProperty("challengeType")]
        public string ChallengeType;
    }
}
