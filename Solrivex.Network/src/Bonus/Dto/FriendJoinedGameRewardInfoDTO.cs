/*
 * Reward terms per joined friend: a bonus amount and a contribution points amount per user, plus
 * currency type and social network strings.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class FriendJoinedGameRewardInfoDTO
    {
        [JsonProperty("bonusCurrencyType")]
        public string BonusCurrencyType;

        [JsonProperty("perUserBonus")]
        public double? PerUserBonus;

        [JsonProperty("perUserContributionPointsBonus")]
        public double? PerUserContributionPointsBonus;

        [JsonProperty("socialNetwork")]
        public string SocialNetwork;

    }

}
