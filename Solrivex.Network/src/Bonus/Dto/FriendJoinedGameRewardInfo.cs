/*
 * Reward terms for friends joining, with the social network and currency as strings and two
 * nullable per-user amounts.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class FriendJoinedGameRewardInfo
    {
        [JsonProperty(PropertyName = "socialNetwork")]
        public string SocialNetwork;
        [JsonProperty(PropertyName = "bonusCurrencyType")]
        public string BonusCurrencyType;
        /// <summary>
        /// This is kept separate from PerUserBonus, and each binds to its own key.
        /// </summary>
        [JsonProperty(PropertyName = "perUserContributionPointsBonus")]
        public double? PerUserContributionPointsBonus;

        [JsonProperty(PropertyName = "perUserBonus")]
        public double? PerUserBonus;
    }
}
