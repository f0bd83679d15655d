/*
 * Holds a day streak count and two numeric lists for the daily bonus.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusInfoDTO
    {
        /// <summary>
        /// Non-nullable, so a missing daysInARow key leaves 0, while an explicit JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty("daysInARow")]
        public int DaysInARow;

        [JsonProperty("rouletteParams")]
        public List<double> RouletteParams;

        /// <summary>
        /// Elements may be null here, unlike RouletteParams, whose elements must all be numbers.
        /// </summary>
        [JsonProperty("winMultipliers")]
        public List<double?> WinMultipliers;

    }

}
