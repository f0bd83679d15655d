/*
 * One paytable row: a symbol type and its list of bonus values. Entries inside the list may
 * themselves be null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardsSymbolPaytableDTO
    {
        [JsonProperty("bonuses")]
        public List<double?> Bonuses;

        [JsonProperty("symbolType")]
        public String SymbolType;


        }
}
