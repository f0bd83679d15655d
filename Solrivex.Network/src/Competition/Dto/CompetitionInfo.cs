/*
 * Summarizes a player's competitions: ids of failed and successful ones, a contributed flag and
 * the active competition.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class CompetitionInfo 
    {
        /// <summary>
        /// Lists of long? keep JSON nulls as null entries; a missing key leaves the list itself
        /// null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("failedCompetitions")]
        public List<long?> FailedCompetitions;

        [Newtonsoft.Json.JsonPropertyAttribute("successfulCompetitions")]
        public List<long?> SuccessfulCompetitions;

        [Newtonsoft.Json.JsonPropertyAttribute("contributed")]
        public bool? Contributed;

        [Newtonsoft.Json.JsonPropertyAttribute("activeCompetition")]
        public ActiveCompetition ActiveCompetition;
    }
}
