/*
 * A single item reward given as two raw strings, currency type and its parameters, left unparsed
 * here.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.EndlessPersonalOffer.Dto
{
    public class EndlessPersonalOfferItemRewardDto
    {
        [JsonProperty(PropertyName = "currencyParams")]
        public string CurrencyParams;
        [JsonProperty(PropertyName = "currencyType")]
        public string CurrencyType;
    }
}
