/*
 * Three Entry objects, each a max and step pair, for day streak, friend and tier bonuses, plus a
 * list of optional doubles indexed by day.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelBonusInfoDTO
    {
        [JsonProperty("dayInARowBonus")]
        public Entry DayInARowBonus;

        [JsonProperty("dayInARowBonuses")]
        public List<double?> DayInARowBonuses;

        [JsonProperty("friendBonus")]
        public Entry FriendBonus;

        [JsonProperty("tierBonus")]
        public Entry TierBonus;

    }

}
