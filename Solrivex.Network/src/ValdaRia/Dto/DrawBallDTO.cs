/*
 * One drawn ball inside a ValdaRiaDrawBallsResponse: its value and round number, together with any
 * card, cell and round wins reported with it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class DrawBallDTO
    {
        [JsonProperty("roundNumber")]
        public int? RoundNumber;

        [JsonProperty("value")]
        public int? Value;

        [JsonProperty("winCards")]
        public List<WinCard> WinCards;

        [JsonProperty("winCells")]
        public List<WinCell> WinCells;

        [JsonProperty("winRound")]
        public WinRound WinRound;
    }
}
