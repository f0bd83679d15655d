/*
 * Change record for a user after a bonus. It holds nullable deltas for balance, score, experience,
 * level, gems, lives, VIP points, contest and experience boosters, daily bonus spins and USD. It
 * also carries a free spin count, a daily bonus round, a machine id, a booster type and the full
 * user record. The numeric types vary between int, long and double.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UpdatedUser
    {
        [JsonProperty(PropertyName = "experienceDelta")]
        public double? ExperienceDelta;
        [JsonProperty(PropertyName = "scoreDelta")]
        public double? ScoreDelta;
        [JsonProperty(PropertyName = "dailyBonusRound")]
        public int? DailyBonusRound;
        /// <summary>
        /// This is declared long while ContestBoosterDelta is int, so a JSON value beyond the int
        /// range fails only on the int fields.
        /// </summary>
        [JsonProperty(PropertyName = "experienceBoosterDelta")]
        public long? ExperienceBoosterDelta;
        [JsonProperty(PropertyName = "experienceBoosterType")]
        public string ExperienceBoosterType;
        [JsonProperty(PropertyName = "balanceDelta")]
        public double? BalanceDelta;
        [JsonProperty(PropertyName = "gemsDelta")]
        public int? GemsDelta;
        [JsonProperty(PropertyName = "freeSpinCount")]
        public int? FreeSpinCount;
        [JsonProperty(PropertyName = "dailyBonusSpinsDelta")]
        public int? DailyBonusSpinsDelta;
        [JsonProperty(PropertyName = "vipPointsDelta")]
        public long? VipPointsDelta;

        /// <summary>
        /// The full user record sits beside the deltas, and the deltas are not applied to it here.
        /// </summary>
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
        [JsonProperty(PropertyName = "machineId")]
        public long? MachineId;

        [JsonProperty(PropertyName = "contestBoosterDelta")]
        public int? ContestBoosterDelta;
        [JsonProperty(PropertyName = "levelDelta")]
        public int? LevelDelta;
        [JsonProperty(PropertyName = "livesDelta")]
        public int? LivesDelta;
        [JsonProperty(PropertyName = "usdDelta")]
        public double? UsdDelta;
    }
}
