using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Network.Api.Inapp.Dto {
    /// <summary>
    /// Deltas applied to the user after an in-app action. It has the same shape as
    /// Gift.Dto.UpdatedUser but is a separate type, so a change to one must be copied to the other.
    /// Null means the value was not sent, which is different from zero.
    /// </summary>
    public class UpdatedUser {
        /// <summary>
        ///     Delta в опыте
        /// </summary>
        [JsonProperty("experienceDelta")]
        public double? ExperienceDelta;

        /// <summary>
        ///     Очки пользователя delta
        /// </summary>
        [JsonProperty("scoreDelta")]
        public double? ScoreDelta;

        /// <summary>
        ///     Номер награды в колесе по порядку в дне, начиная с 0 (если  бонус спинов delta = 0, то это число не передается)
        /// </summary>
        [JsonProperty("dailyBonusRound")]
        public int? DailyBonusRound;

        /// <summary>
        /// Stored as a long, while the contest booster delta below is an int.
        /// </summary>
        [JsonProperty("experienceBoosterDelta")]
        public long? ExperienceBoosterDelta;

        /// <summary>
        ///     Тип бустера опыта который нужно довыдать
        /// </summary>
        [JsonProperty("experienceBoosterType")]
        public string ExperienceBoosterType;

        /// <summary>
        ///     Монеты delta
        /// </summary>
        [JsonProperty("balanceDelta")]
        public double? BalanceDelta;

        /// <summary>
        ///     Гемы delta
        /// </summary>
        [JsonProperty("gemsDelta")]
        public int? GemsDelta;

        /// <summary>
        ///     Количество бесплатных спинов (внемашинных, которые можно сразу крутить с панели)
        /// </summary>
        [JsonProperty("freeSpinCount")]
        public int? FreeSpinCount;

        /// <summary>
        ///     Бонус спины delta
        /// </summary>
        [JsonProperty("dailyBonusSpinsDelta")]
        public int? DailyBonusSpinsDelta;

        /// <summary>
        ///     Delta в VIP-очках
        /// </summary>
        [JsonProperty("vipPointsDelta")]
        public long? VipPointsDelta;

        /// <summary>
        /// Full user snapshot sent along with the deltas. It can be null when only the deltas come
        /// back.
        /// </summary>
        [JsonProperty("user")]
        public User User;

        /// <summary>
        /// Stored here as a long, while Parlay.MachineId is a string.
        /// </summary>
        [JsonProperty("machineId")]
        public long? MachineId;

        /// <summary>
        /// No description is given; like the other deltas it is nullable.
        /// </summary>
        [JsonProperty("contestBoosterDelta")]
        public int? ContestBoosterDelta;

        /// <summary>
        ///     Уровень delta
        /// </summary>
        [JsonProperty("levelDelta")]
        public int? LevelDelta;

        /// <summary>
        ///     Жизни delta
        /// </summary>
        [JsonProperty("livesDelta")]
        public int? LivesDelta;

        /// <summary>
        ///     USD delta
        /// </summary>
        [JsonProperty("usdDelta")]
        public double? UsdDelta;
    }
}
