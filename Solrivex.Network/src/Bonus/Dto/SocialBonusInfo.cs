/*
 * Social bonus snapshot with the user's social bonus counters, the user record, a currency string,
 * two nullable amounts and a nullable moreCollect count.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SocialBonusInfo
    {
        [JsonProperty(PropertyName = "moreCollect")]
        public long? MoreCollect;
        [JsonProperty(PropertyName = "userSocialBonus")]
        public Solrivex.Network.Api.Bonus.Dto.UserSocialBonus UserSocialBonus;
        /// <summary>
        /// BalanceBonus and BonusBalance bind to different keys and are separate values, so they
        /// must not be merged.
        /// </summary>
        [JsonProperty(PropertyName = "balanceBonus")]
        public double? BalanceBonus;
        [JsonProperty(PropertyName = "bonusCurrency")]
        public string BonusCurrency;
        [JsonProperty(PropertyName = "bonusBalance")]
        public double? BonusBalance;
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
    }
}
