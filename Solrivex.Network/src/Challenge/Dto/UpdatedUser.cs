/*
 * Carries a set of user changes as nested in Reward: a snapshot User plus many delta fields.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    /// <summary>
    /// Same keys and types as Competition.Dto.UpdatedUser, but a distinct type, so one cannot be
    /// assigned to the other.
    /// </summary>
    public class UpdatedUser
    {
        /// <summary>
        /// Delta fields use differing numeric types (double, long and int); each is nullable, so
        /// null tells an absent delta apart from a zero one.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("experienceDelta")]
        public double? ExperienceDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("scoreDelta")]
        public double? ScoreDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("dailyBonusRound")]
        public int? DailyBonusRound;

        [Newtonsoft.Json.JsonPropertyAttribute("experienceBoosterDelta")]
        public long? ExperienceBoosterDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("experienceBoosterType")]
        public string ExperienceBoosterType;

        [Newtonsoft.Json.JsonPropertyAttribute("balanceDelta")]
        public double? BalanceDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("gemsDelta")]
        public int? GemsDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("freeSpinCount")]
        public int? FreeSpinCount;

        [Newtonsoft.Json.JsonPropertyAttribute("dailyBonusSpinsDelta")]
        public int? DailyBonusSpinsDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("vipPointsDelta")]
        public long? VipPointsDelta;

        /// <summary>
        /// The common User DTO, deserialized as a nested object alongside the deltas.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("user")]
        public Solrivex.Network.Api.Common.Dto.User User;

        [Newtonsoft.Json.JsonPropertyAttribute("machineId")]
        public long? MachineId;

        [Newtonsoft.Json.JsonPropertyAttribute("contestBoosterDelta")]
        public int? ContestBoosterDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("levelDelta")]
        public int? LevelDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("livesDelta")]
        public int? LivesDelta;

        [Newtonsoft.Json.JsonPropertyAttribute("usdDelta")]
        public double? UsdDelta;
    }
}
