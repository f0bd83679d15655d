/*
 * Maps one collectible inside the piggy bank state: currency type and parameters, amount and promo
 * amount, with both amounts nullable.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class HeadlinePiggyBankCollectibleDTO {
        [JsonProperty("amount")] public double? Amount;
        [JsonProperty("currencyParams")] public List<MapEntryStringValueDTO> CurrencyParams;
        [JsonProperty("currencyType")] public string CurrencyType;
        [JsonProperty("promoAmount")] public double? PromoAmount;
    }
}
