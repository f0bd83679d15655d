/*
 * Full state of a daily bonus wheel as read from JSON. It holds per-round attempt counters,
 * tutorial flags, a timer, boosters, roll indexes, a bonus breakdown and the wheels themselves.
 * Scalar fields are nullable, so an absent key reads as null. Nested lists bind element by element
 * through the bonus DTO types. Both Wheels and RollIndexes carry their own nullable round number.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelInfo
    {
        /// <summary>
        /// Newtonsoft parses each JSON property name as an int key, so {"2":1} becomes key 2 with
        /// value 1, and a non-numeric name fails deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "extraWinIndicators")]
        public Dictionary<int, int> ExtraWinIndicators;
        [JsonProperty(PropertyName = "daysInARow")]
        public int? DaysInARow;
        [JsonProperty(PropertyName = "showTutorialStage1")]
        public bool? ShowTutorialStage1;
        [JsonProperty(PropertyName = "currentRound")]
        public int? CurrentRound;
        /// <summary>
        /// This has the same int-keyed shape as ExtraWinIndicators, and the free, regular and plain
        /// round attempt maps are separate JSON objects.
        /// </summary>
        [JsonProperty(PropertyName = "freeRoundAttempts")]
        public Dictionary<int, int> FreeRoundAttempts;
        [JsonProperty(PropertyName = "regularRoundAttempts")]
        public Dictionary<int, int> RegularRoundAttempts;
        /// <summary>
        /// The raw long is taken from the payload with no unit conversion here.
        /// </summary>
        [JsonProperty(PropertyName = "timeToNextFreeAttempt")]
        public long? TimeToNextFreeAttempt;
        [JsonProperty(PropertyName = "showTutorialStage2")]
        public bool? ShowTutorialStage2;
        [JsonProperty(PropertyName = "grandPrize")]
        public double? GrandPrize;

        [JsonProperty(PropertyName = "finished")]
        public bool? Finished;
        [JsonProperty(PropertyName = "roundAttempts")]
        public Dictionary<int, int> RoundAttempts;
        [JsonProperty(PropertyName = "attempts")]
        public int? Attempts;
        [JsonProperty(PropertyName = "boosters")]
        public List<Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelBooster> Boosters;
        [JsonProperty(PropertyName = "rollIndexes")]
        public List<Solrivex.Network.Api.Bonus.Dto.RollIndex> RollIndexes;

        [JsonProperty(PropertyName = "showTutorial")]
        public bool? ShowTutorial;
        [JsonProperty(PropertyName = "bonusInfo")]
        public Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelBonusInfo BonusInfo;
        [JsonProperty(PropertyName = "configId")]
        public long? ConfigId;
        /// <summary>
        /// Each element holds its own round and wedge list.
        /// </summary>
        [JsonProperty(PropertyName = "wheels")]
        public List<Solrivex.Network.Api.Bonus.Dto.Wheels> Wheels;

        [JsonProperty(PropertyName = "currentDayReturnBonus")]
        public double? CurrentDayReturnBonus;
        [JsonProperty(PropertyName = "wheelType")]
        public string WheelType;
        [JsonProperty(PropertyName = "name")]
        public string Name;
    }
}
