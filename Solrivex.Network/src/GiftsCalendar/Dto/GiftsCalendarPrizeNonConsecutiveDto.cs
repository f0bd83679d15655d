/*
 * Same four fields as GiftsCalendarPrizeDto, kept as a separate type for the nonConsecutivePrizes
 * list of GiftsCalendarStateDto.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarPrizeNonConsecutiveDto
    {
        [JsonProperty("canReward")] public bool? CanReward;
        [JsonProperty("day")] public int? Day;
        [JsonProperty("rewarded")] public bool? Rewarded;
        [JsonProperty("rewards")] public List<GiftsCalendarRewardDto> Rewards;
    }
}
