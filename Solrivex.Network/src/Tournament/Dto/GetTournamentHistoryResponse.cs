/*
 * Holds the tournament history reply, reading the JSON 'items' array into a list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class GetTournamentHistoryResponse
    {
        [JsonProperty("items")]
        public List<UserTournamentHistoryDto> Items;
    }
}
