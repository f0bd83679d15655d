/*
 * Holds one collected gift-calendar reward as read by Newtonsoft.Json: the day it belongs to, its
 * reward items, a social gift id and the updated user.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarCollectedRewardDto
    {
        /// <summary>
        /// Nullable so that a response without a day leaves it null rather than 0.
        /// </summary>
        [JsonProperty("day")] public int? Day;
        [JsonProperty("rewards")] public List<GiftsCalendarRewardDto> Rewards;
        [JsonProperty("socialGiftId")] public string SocialGiftId;
        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
    }
}
