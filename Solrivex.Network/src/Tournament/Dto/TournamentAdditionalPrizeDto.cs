/*
 * Describes an extra round reward as a currency type and its parameters, both kept as strings.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentAdditionalPrizeDto
    {
        [JsonProperty("currencyParams")]
        public string CurrencyParams;

        [JsonProperty("currencyType")]
        public string CurrencyType;
    }
}
