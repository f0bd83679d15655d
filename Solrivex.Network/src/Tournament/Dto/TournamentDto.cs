/*
 * Holds a tournament state reply: opponents, personal state, place, remaining times and the
 * tournament's own state. Every scalar here is nullable, so a field missing from the JSON stays
 * null rather than becoming zero.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    /// <summary>
    /// Value Object
    /// Struktura služby stavu turnaje
    /// </summary>
    public class TournamentDto
    {
        [JsonProperty("opponents")]
        public List<TournamentUserDto> Opponents;

        [JsonProperty("personal")]
        public TournamentPersonalStateDto Personal;

        [JsonProperty("place")]
        public int? Place;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("timeToQualificationEnd")]
        public long? TimeToQualificationEnd;

        [JsonProperty("tournament")]
        public TournamentStateDto Tournament;
    }
}
