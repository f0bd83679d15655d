/*
 * One entry of the consecutive prize list in GiftsCalendarStateDto: its day, the canReward and
 * rewarded flags, and its reward items.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarPrizeDto
    {
        /// <summary>
        /// Nullable flags, so a missing key reads as null, not false.
        /// </summary>
        [JsonProperty("canReward")] public bool? CanReward;
        [JsonProperty("day")] public int? Day;
        [JsonProperty("rewarded")] public bool? Rewarded;
        [JsonProperty("rewards")] public List<GiftsCalendarRewardDto> Rewards;
    }
}
