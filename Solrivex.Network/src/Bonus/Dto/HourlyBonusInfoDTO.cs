/*
 * Full hourly bonus state for a user: current and maximum balance bonuses, the configuration, paid
 * and viewed item lists with the best and selected items, a payment option, the played mode
 * string, a tier multiplier, and the user records.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyBonusInfoDTO
    {
        [JsonProperty("balanceBonus")]
        public double? BalanceBonus;

        [JsonProperty("config")]
        public HourlyBonusConfigDTO Config;

        [JsonProperty("maxPaidBalanceBonus")]
        public double? MaxPaidBalanceBonus;

        /// <summary>
        /// The HourlyGameItemDTO paired with MaxPaidBalanceBonus; MaxViewedItem and
        /// MaxViewedBalanceBonus form the same kind of pair for viewed items.
        /// </summary>
        [JsonProperty("maxPaidItem")]
        public HourlyGameItemDTO MaxPaidItem;

        [JsonProperty("maxViewedBalanceBonus")]
        public double? MaxViewedBalanceBonus;

        [JsonProperty("maxViewedItem")]
        public HourlyGameItemDTO MaxViewedItem;

        [JsonProperty("paidItems")]
        public List<HourlyGameItemDTO> PaidItems;

        [JsonProperty("paymentOption")]
        public HourlyBonusPaymentOptionDTO PaymentOption;

        [JsonProperty("playedMode")]
        public string PlayedMode;

        [JsonProperty("selectedItem")]
        public HourlyGameItemDTO SelectedItem;

        /// <summary>
        /// The JSON key is spelled tierMutliplier, and the value maps only while both the key and
        /// the server spelling match.
        /// </summary>
        [JsonProperty("tierMutliplier")]
        public double? TierMutliplier;

        [JsonProperty("user")]
        public UserDTO User;

        [JsonProperty("userHourlyBonus")]
        public UserHourlyBonusDTO UserHourlyBonus;

        [JsonProperty("viewedItems")]
        public List<HourlyGameItemDTO> ViewedItems;

    }

}
