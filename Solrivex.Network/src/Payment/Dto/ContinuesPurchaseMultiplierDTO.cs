/*
 * One entry of a card's "multipliers" list, pairing a card type and a purchase number with a
 * multiplier value; every field is nullable.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class ContinuesPurchaseMultiplierDTO
    {
        [JsonProperty("cardType")]
        public string CardType;
        [JsonProperty("multiplier")]
        public double? Multiplier;
        [JsonProperty("purchaseNumber")]
        public int? PurchaseNumber;
    }
}
