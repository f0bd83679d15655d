/*
 * Joins a progressive bonus config with the user's bonus counters, a balance bonus and the user
 * record, and all four are null when their keys are absent.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ProgressiveBonusInfo
    {
        [JsonProperty(PropertyName = "progressiveBonusConfig")]
        public Solrivex.Network.Api.Bonus.Dto.ProgressiveBonusConfig ProgressiveBonusConfig;
        [JsonProperty(PropertyName = "userProgressiveBonus")]
        public Solrivex.Network.Api.Bonus.Dto.UserProgressiveBonus UserProgressiveBonus;
        /// <summary>
        /// This is a nullable double, unlike the non-nullable balance in GameResults.
        /// </summary>
        [JsonProperty(PropertyName = "balanceBonus")]
        public double? BalanceBonus;
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
    }
}
