/*
 * State of the current round: its cards plus the round goal and round progress values. Each of
 * these values may be null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardsRoundStateDTO
    {
        [JsonProperty("cards")]
        public List<ScratchCardsCardStateDTO> Cards;

        [JsonProperty("roundGoal")]
        public double? RoundGoal;

        [JsonProperty("roundProgress")]
        public double? RoundProgress;


        }
}
