/*
 * Calendar state returned by getCurrentState and inside collectRewardWithState: a counter and a
 * prize list for each of the consecutive and non-consecutive tracks, plus timeToDayEnd.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarStateDto
    {
        [JsonProperty("consecutiveCount")] public long? ConsecutiveCount;
        [JsonProperty("consecutivePrizes")] public List<GiftsCalendarPrizeDto> ConsecutivePrizes;
        [JsonProperty("nonConsecutiveCount")] public long? NonConsecutiveCount;
        [JsonProperty("nonConsecutivePrizes")] public List<GiftsCalendarPrizeNonConsecutiveDto> NonConsecutivePrizes;
        [JsonProperty("timeToDayEnd")] public long? TimeToDayEnd;
    }
}
