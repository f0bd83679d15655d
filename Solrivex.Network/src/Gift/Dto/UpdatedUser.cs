using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Network.Api.Gift.Dto {
    /// <summary>
    /// Deltas returned after collecting gifts. It duplicates Inapp.Dto.UpdatedUser field by field,
    /// so both types must be kept in step. Null means the value was absent, which is different from
    /// zero.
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
        /// Full user snapshot sent with the deltas. It may be null.
        /// </summary>
        [JsonProperty("user")]
        public User User;

        /// <summary>
        /// Stored as a long here, while Parlay.MachineId is a string.
        /// </summary>
        [JsonProperty("machineId")]
        public long? MachineId;

        /// <summary>
        /// Nullable like the other deltas. A missing value means not sent, not zero.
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
