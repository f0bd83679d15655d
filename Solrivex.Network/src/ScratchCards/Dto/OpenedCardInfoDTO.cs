/*
 * Carries the list of symbol strings for an opened card, read from the JSON key "symbols".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class OpenedCardInfoDTO
    {
        [JsonProperty("symbols")]
        public List<string> Symbols;


        }
}
