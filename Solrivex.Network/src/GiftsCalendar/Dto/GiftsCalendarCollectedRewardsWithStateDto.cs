/*
 * Response of the collectRewardWithState call: the collected rewards and the calendar state,
 * returned together in one response.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarCollectedRewardsWithStateDto
    {
        [JsonProperty("rewards")] public GiftsCalendarCollectedRewardsDto Rewards;
        [JsonProperty("state")] public GiftsCalendarStateDto State;
    }
}
