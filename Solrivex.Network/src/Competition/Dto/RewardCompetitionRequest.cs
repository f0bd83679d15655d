/*
 * Request for RewardCompetition: the inherited session plus a nullable competition id.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class RewardCompetitionRequest: BaseRequest
    {
        [JsonProperty("competitionId")]
        public long? CompetitionId;
    }
}
