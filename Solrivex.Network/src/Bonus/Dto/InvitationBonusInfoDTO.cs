/*
 * Result of an invitation bonus: the added value, the bonus record, new and next level
 * configurations, an overflow flag, a type string, and the user.
 */
using System;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationBonusInfoDTO
    {
        /// <summary>
        /// Non-nullable double, so a missing addedValue key yields 0 instead of null.
        /// </summary>
        [JsonProperty("addedValue")]
        public double AddedValue;

        [JsonProperty("bonus")]
        public InvitationBonusDTO Bonus;

        [JsonProperty("newLevelConfig")]
        public LevelConfigDTO NewLevelConfig;

        [JsonProperty("newNextLevelConfig")]
        public LevelConfigDTO NewNextLevelConfig;

        [JsonProperty("rewardOverflow")]
        public bool? RewardOverflow;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("user")]
        public UserDTO User;

    }

}
