/*
 * Describes one prize entry with a place, a fractional prize amount and extra rewards; tournament
 * state and history records reuse it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentPrizeDto
    {
        [JsonProperty("additionalRewards")] public List<TournamentAdditionalPrizeDto> AdditionalRewards;
        [JsonProperty("place")] public int? Place;
        [JsonProperty("prize")] public double? Prize;
    }
}
