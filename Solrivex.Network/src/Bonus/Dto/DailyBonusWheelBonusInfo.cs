/*
 * Splits a wheel bonus into tier, day-in-a-row and friend parts, each an Entry object, plus a list
 * of nullable per-day values.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelBonusInfo
    {
        [JsonProperty(PropertyName = "tierBonus")]
        public Solrivex.Network.Api.Bonus.Dto.Entry TierBonus;
        [JsonProperty(PropertyName = "dayInARowBonus")]
        public Solrivex.Network.Api.Bonus.Dto.Entry DayInARowBonus;
        /// <summary>
        /// Null entries in the JSON array are kept as null elements.
        /// </summary>
        [JsonProperty(PropertyName = "dayInARowBonuses")]
        public List<double?> DayInARowBonuses;
        [JsonProperty(PropertyName = "friendBonus")]
        public Solrivex.Network.Api.Bonus.Dto.Entry FriendBonus;
    }
}
