/*
 * Result of a wheel action, combining a gift, the updated wheel state as DailyBonusWheelInfoDTO,
 * the user, a single win breakdown, and a map of win breakdowns.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelResultDTO
    {
        [JsonProperty("dailyBonusPlayedGift")]
        public SocialGiftBonusDTO DailyBonusPlayedGift;

        [JsonProperty("info")]
        public DailyBonusWheelInfoDTO Info;

        [JsonProperty("user")]
        public UserDTO User;

        [JsonProperty("winInfo")]
        public DailyBonusWheelWinInfoDTO WinInfo;

        /// <summary>
        /// Integer keys are parsed from JSON key strings, and each key maps to a list of
        /// DailyBonusWheelWinInfoDTO.
        /// </summary>
        [JsonProperty("winInfoMap")]
        public Dictionary<int, List<DailyBonusWheelWinInfoDTO>> WinInfoMap;

    }

}
