/*
 * Lists the amounts of one wheel win (wheel, VIP, friends, return and wheel-type) and a total as
 * separate nullable fields, alongside string win and currency types.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelWinInfo
    {
        [JsonProperty(PropertyName = "wheelWin")]
        public double? WheelWin;
        [JsonProperty(PropertyName = "vipBonus")]
        public double? VipBonus;
        [JsonProperty(PropertyName = "friendsBonus")]
        public double? FriendsBonus;
        [JsonProperty(PropertyName = "winType")]
        public string WinType;
        [JsonProperty(PropertyName = "winCurrencyType")]
        public string WinCurrencyType;
        /// <summary>
        /// These are free-form string pairs. Newtonsoft reads numeric JSON values as strings, while
        /// a nested object in a value fails to convert.
        /// </summary>
        [JsonProperty(PropertyName = "params")]
        public Dictionary<string, string> Params;

        [JsonProperty(PropertyName = "returnBonus")]
        public double? ReturnBonus;
        [JsonProperty(PropertyName = "wheelTypeWin")]
        public double? WheelTypeWin;
        /// <summary>
        /// The total is read as sent, and nothing here adds the other amounts to produce it.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double? Total;
    }
}
