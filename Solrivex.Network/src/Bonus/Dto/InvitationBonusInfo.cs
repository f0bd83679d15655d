/*
 * Result of an invitation bonus. It holds the bonus counters, the user, a type string, the added
 * amount, an overflow flag, and both the new level config and the next one.
 */
using System;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationBonusInfo
    {
        [JsonProperty(PropertyName = "rewardOverflow")]
        public bool? RewardOverflow;

        [JsonProperty(PropertyName = "bonus")]
        public Solrivex.Network.Api.Bonus.Dto.InvitationBonus Bonus;

        [JsonProperty(PropertyName = "newNextLevelConfig")]
        public Solrivex.Network.Api.Common.Dto.LevelConfig NewNextLevelConfig;

        [JsonProperty(PropertyName = "newLevelConfig")]
        public Solrivex.Network.Api.Common.Dto.LevelConfig NewLevelConfig;
        /// <summary>
        /// This is non-nullable, so a missing addedValue reads as 0 and a JSON null throws.
        /// </summary>
        [JsonProperty(PropertyName = "addedValue")]
        public double AddedValue;
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
        [JsonProperty(PropertyName = "type")]
        public string Type;
    }
}
