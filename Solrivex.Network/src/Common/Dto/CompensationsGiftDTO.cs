/*
 * Holds just the currency, value and multiplier flag of a gift, as nested inside CompensationDTO.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class CompensationsGiftDTO
    {
        [JsonProperty("currencyParams")] public string CurrencyParams;
        [JsonProperty("currencyType")] public string CurrencyType;
        [JsonProperty("useMultiplier")] public bool? UseMultiplier;
        [JsonProperty("value")] public double? Value;
    }
}
