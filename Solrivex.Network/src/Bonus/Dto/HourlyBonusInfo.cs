/*
 * Snapshot of the hourly bonus for a user. It holds the config, the user's bonus counters, the
 * user record and a payment option. It also tracks selected, paid and viewed items, their maxima,
 * and the matching balance bonuses. HourlyGameItem serves every item field, so single items and
 * lists share one shape.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyBonusInfo
    {
        [JsonProperty(PropertyName = "maxPaidItem")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyGameItem MaxPaidItem;
        [JsonProperty(PropertyName = "userHourlyBonus")]
        public Solrivex.Network.Api.Bonus.Dto.UserHourlyBonus UserHourlyBonus;

        /// <summary>
        /// The attribute fixes the JSON key exactly as written, so renaming the field is harmless,
        /// but changing the string would stop the value from binding.
        /// </summary>
        [JsonProperty(PropertyName = "tierMutliplier")]
        public double? TierMutliplier;
        [JsonProperty(PropertyName = "selectedItem")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyGameItem SelectedItem;
        [JsonProperty(PropertyName = "paymentOption")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyBonusPaymentOption PaymentOption;
        [JsonProperty(PropertyName = "maxViewedItem")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyGameItem MaxViewedItem;
        [JsonProperty(PropertyName = "playedMode")]
        public string PlayedMode;
        /// <summary>
        /// MaxViewedBalanceBonus, BalanceBonus and MaxPaidBalanceBonus are independent nullable
        /// values, and none is computed from the item lists here.
        /// </summary>
        [JsonProperty(PropertyName = "maxViewedBalanceBonus")]
        public double? MaxViewedBalanceBonus;
        [JsonProperty(PropertyName = "balanceBonus")]
        public double? BalanceBonus;
        [JsonProperty(PropertyName = "maxPaidBalanceBonus")]
        public double? MaxPaidBalanceBonus;
        [JsonProperty(PropertyName = "paidItems")]
        public List<Solrivex.Network.Api.Bonus.Dto.HourlyGameItem> PaidItems;
        [JsonProperty(PropertyName = "viewedItems")]
        public List<Solrivex.Network.Api.Bonus.Dto.HourlyGameItem> ViewedItems;
        [JsonProperty(PropertyName = "config")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyBonusConfig Config;
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
    }
}
