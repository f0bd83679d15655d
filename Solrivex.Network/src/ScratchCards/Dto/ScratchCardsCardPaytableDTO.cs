/*
 * Paytable of one card, as a list of per-symbol entries; both card state and reward responses use
 * it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardsCardPaytableDTO
    {
        [JsonProperty("symbols")]
        public List<ScratchCardsSymbolPaytableDTO> Symbols;


        }
}
