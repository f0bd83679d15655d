/*
 * Carries a set of user changes for the competition API: a nested User snapshot plus many nullable
 * delta fields.
 */
namespace Solrivex.Network.Api.Competition.Dto
{
    /// <summary>
    /// Shares every key and type with Challenge.Dto.UpdatedUser but is a separate class, so objects
    /// of one cannot be assigned to the other without copying.
    /// </summary>
    public class UpdatedUser
    {
        /// <summary>
        /// Each delta is nullable, so null marks an absent key and differs from a zero delta; the
        /// numeric types vary between double, long and int.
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

        [Newtonsoft.Json.JsonPropertyAttribute("user")]
        public Solrivex.Network.Api.Common.Dto.User User;

        /// <summary>
        /// MachineId is long? here, while UserParlayState reads the machineId key as a string.
        /// </summary>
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
