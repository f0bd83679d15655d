/*
 * Holds one entry of a reward list from a scratch card response, mapped from JSON by Newtonsoft.
 * Any field stays null when its key is absent.
 */
using Newtonsoft.Json;
using System;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ChallengeScratchCardsRewardDTO
    {
        [JsonProperty("amount")]
        public double? Amount;

        [JsonProperty("count")]
        public int? Count;

        [JsonProperty("currency")]
        public String Currency;

        [JsonProperty("params")]
        public String Params;

        [JsonProperty("symbol")]
        public String Symbol;


        }
}
