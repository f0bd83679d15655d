/*
 * Holds two non-nullable values, so missing keys yield 0 and a JSON null for either throws during
 * deserialization.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class GameResults
    {
        [JsonProperty(PropertyName = "balanceBonus")]
        public double BalanceBonus;
        [JsonProperty(PropertyName = "winIndex")]
        public int WinIndex;
    }
}
