/*
 * Breakdown of one wheel win into wheel, wheel type, friends, return and VIP components plus a
 * total, with currency and win type strings and free-form string params.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelWinInfoDTO
    {
        [JsonProperty("friendsBonus")]
        public double? FriendsBonus;

        /// <summary>
        /// Both keys and values are typed as strings, so a reader needing numbers must parse them.
        /// </summary>
        [JsonProperty("params")]
        public Dictionary<string, string> Params;

        [JsonProperty("returnBonus")]
        public double? ReturnBonus;

        /// <summary>
        /// Received as its own value; nothing here computes it from the component fields.
        /// </summary>
        [JsonProperty("total")]
        public double? Total;

        [JsonProperty("vipBonus")]
        public double? VipBonus;

        [JsonProperty("wheelTypeWin")]
        public double? WheelTypeWin;

        [JsonProperty("wheelWin")]
        public double? WheelWin;

        [JsonProperty("winCurrencyType")]
        public string WinCurrencyType;

        [JsonProperty("winType")]
        public string WinType;

    }

}
