/*
 * Describes one card in a round: its type, price, bonus and paytable. Every scalar field is
 * nullable, so a missing JSON key leaves it null.
 */
using Newtonsoft.Json;
using System;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardsCardStateDTO
    {
        [JsonProperty("bonus")]
        public double? Bonus;

        [JsonProperty("cardType")]
        public String CardType;

        [JsonProperty("paytable")]
        public ScratchCardsCardPaytableDTO Paytable;

        [JsonProperty("price")]
        public long? Price;


        }
}
