/*
 * Balance bonus and win index; both non-nullable, so missing keys read as zero.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class GameResultsDTO
    {
        [JsonProperty("balanceBonus")]
        public double BalanceBonus;

        [JsonProperty("winIndex")]
        public int WinIndex;

    }

}
