/*
 * Snapshot of a daily bonus wheel's state: attempt counters, round and streak progress, tutorial
 * flags, timers, bonus configuration, boosters and wheel layouts. It nests
 * DailyBonusWheelBonusInfoDTO and a list of DailyBonusWheelBoosterDTO, and
 * DailyBonusWheelResultDTO.Info carries it back after a wheel action.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelInfoDTO
    {
        [JsonProperty("attempts")]
        public int? Attempts;

        [JsonProperty("bonusInfo")]
        public DailyBonusWheelBonusInfoDTO BonusInfo;

        [JsonProperty("boosters")]
        public List<DailyBonusWheelBoosterDTO> Boosters;

        [JsonProperty("configId")]
        public long? ConfigId;

        /// <summary>
        /// Keys are arbitrary strings, and values must be numbers, because double is not nullable
        /// and a JSON null value fails deserialization.
        /// </summary>
        [JsonProperty("crmMultipliers")]
        public Dictionary<string, double> CrmMultipliers;

        [JsonProperty("currentDayReturnBonus")]
        public double? CurrentDayReturnBonus;

        [JsonProperty("currentRound")]
        public int? CurrentRound;

        [JsonProperty("daysInARow")]
        public int? DaysInARow;

        /// <summary>
        /// JSON object keys arrive as strings and Newtonsoft parses them into int keys, so a key
        /// such as "2" becomes 2 and a non-numeric key fails; the same applies to every
        /// Dictionary&lt;int, int&gt; field in this class.
        /// </summary>
        [JsonProperty("extraWinIndicators")]
        public Dictionary<int, int> ExtraWinIndicators;

        /// <summary>
        /// Nullable, so an absent key reads as null rather than false; callers must decide how to
        /// treat null.
        /// </summary>
        [JsonProperty("finished")]
        public bool? Finished;

        [JsonProperty("freeRoundAttempts")]
        public Dictionary<int, int> FreeRoundAttempts;

        [JsonProperty("grandPrize")]
        public double? GrandPrize;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("possibleFreeSpinOnAdsCount")]
        public long? PossibleFreeSpinOnAdsCount;

        /// <summary>
        /// Kept apart from FreeRoundAttempts and RoundAttempts; nothing in this class relates or
        /// sums them.
        /// </summary>
        [JsonProperty("regularRoundAttempts")]
        public Dictionary<int, int> RegularRoundAttempts;

        [JsonProperty("rollIndexes")]
        public List<RollIndexDTO> RollIndexes;

        [JsonProperty("roundAttempts")]
        public Dictionary<int, int> RoundAttempts;

        [JsonProperty("showTutorialStage1")]
        public bool? ShowTutorialStage1;

        [JsonProperty("showTutorialStage2")]
        public bool? ShowTutorialStage2;

        /// <summary>
        /// A plain long with no conversion here; any unit or countdown logic lives with the reader.
        /// </summary>
        [JsonProperty("timeToNextFreeAttempt")]
        public long? TimeToNextFreeAttempt;

        [JsonProperty("wheelType")]
        public string WheelType;

        [JsonProperty("wheels")]
        public List<WheelsDTO> Wheels;

    }

}
