/*
 * Response of GetCompetitionInfo: the active competition, a contributed flag, and lists of ids of
 * failed and successful competitions, with nullable elements.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class CompetitionInfoDTO
    {
        [JsonProperty("activeCompetition")] public ActiveCompetitionDTO ActiveCompetition;
        [JsonProperty("contributed")] public bool? Contributed;
        [JsonProperty("failedCompetitions")] public List<long?> FailedCompetitions;
        [JsonProperty("successfulCompetitions")] public List<long?> SuccessfulCompetitions;
    }
}
