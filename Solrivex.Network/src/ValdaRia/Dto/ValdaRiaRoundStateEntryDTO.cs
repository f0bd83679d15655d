/*
 * Pairs a round number with its round state; RoundStateMap holds a list of these, and a list
 * allows repeated round numbers.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class ValdaRiaRoundStateEntryDTO
    {
        [JsonProperty("valdaRiaRoundStateDTO")]
        public ValdaRiaRoundStateDTO ValdaRiaRoundStateDTO;

        [JsonProperty("roundNumber")]
        public int? RoundNumber;
    }
}
