/*
 * Daily bonus state as read from JSON.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusInfo
    {
        /// <summary>
        /// This is non-nullable, so a missing key gives 0 and an explicit JSON null makes
        /// Newtonsoft throw.
        /// </summary>
        [JsonProperty(PropertyName = "daysInARow")]
        public int DaysInARow;
        [JsonProperty(PropertyName = "rouletteParams")]
        public List<double> RouletteParams;
        /// <summary>
        /// Elements may be null here, unlike RouletteParams, where a null entry would fail to
        /// convert.
        /// </summary>
        [JsonProperty(PropertyName = "winMultipliers")]
        public List<double?> WinMultipliers;
    }
}
