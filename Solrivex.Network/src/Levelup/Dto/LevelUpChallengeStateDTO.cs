/*
 * Describes a level-up challenge: progress, start and goal counts, free and paid attempts,
 * completion and reward flags, a reward, and time-to-end values for the challenge and its bonus.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Levelup.Dto
{
    public class LevelUpChallengeStateDTO
    {
        /// <summary>
        /// Every field is nullable, so a key missing from the JSON reads as null rather than zero
        /// or false.
        /// </summary>
        [JsonProperty("bonusTimeToEnd")]
        public long? BonusTimeToEnd;

        [JsonProperty("completed")]
        public bool? Completed;

        [JsonProperty("freeAttempts")]
        public int? FreeAttempts;

        [JsonProperty("goal")]
        public int? Goal;

        [JsonProperty("isBonusPostponed")]
        public bool? IsBonusPostponed;

        [JsonProperty("paidAttempts")]
        public int? PaidAttempts;

        [JsonProperty("progress")]
        public int? Progress;

        [JsonProperty("reward")]
        public UserRewardDTO Reward;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("start")]
        public int? Start;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
    }
}
