/*
 * Wraps the wheel state after a play together with the win details, a gift reference and the user
 * record.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelResult
    {
        [JsonProperty(PropertyName = "info")]
        public Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelInfo Info;
        /// <summary>
        /// Keys come from JSON property names parsed as ints, and each maps to a list of win
        /// records. A single record also arrives in WinInfo, and nothing here links the two.
        /// </summary>
        [JsonProperty(PropertyName = "winInfoMap")]
        public Dictionary<int, List<Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelWinInfo>> WinInfoMap;
        [JsonProperty(PropertyName = "dailyBonusPlayedGift")]
        public Solrivex.Network.Api.Bonus.Dto.SocialGiftBonus DailyBonusPlayedGift;
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
        [JsonProperty(PropertyName = "winInfo")]
        public Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelWinInfo WinInfo;
    }
}
