/*
 * Pairs the two collected rewards, consecutive and non-consecutive, as the same DTO type; a key
 * absent from the JSON leaves that field null.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarCollectedRewardsDto
    {
        [JsonProperty("consecutiveReward")] public GiftsCalendarCollectedRewardDto ConsecutiveReward;
        [JsonProperty("nonConsecutiveReward")] public GiftsCalendarCollectedRewardDto NonConsecutiveReward;
    }
}
