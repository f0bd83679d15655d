/*
 * Data shapes for board game state as read from or written to JSON. The state object nests a
 * compensation config and its per-currency entries alongside progress, map and reward DTOs.
 * Value-type fields are nullable, so missing JSON keys leave them null rather than zero or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    public class BoardGameStateDTO
    {
        [JsonProperty("boardGameProgress")] public BoardGameProgressDTO BoardGameProgress;
        [JsonProperty("compensationCfg")] public SimpleCompensationConfig CompensationCfg;
        [JsonProperty("currentFreeSpinsCount")] public int? CurrentFreeSpinsCount;
        [JsonProperty("giftToken")] public string GiftToken;
        [JsonProperty("map")] public BoardGameMapDTO Map;
        /// <summary>
        /// JSON object keys are strings, so Newtonsoft.Json converts each key to int on read; a key
        /// that is not an integer makes deserialization fail.
        /// </summary>
        [JsonProperty("multiplierToPosition")] public Dictionary<int, List<int>> MultiplierToPosition;
        [JsonProperty("position")] public int? Position;
        [JsonProperty("rewardCompensation")] public CompensationDTO RewardCompensation;
        [JsonProperty("rewarded")] public bool? Rewarded;
        [JsonProperty("started")] public bool? Started;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
        [JsonProperty("totalQualifyBet")] public double? TotalQualifyBet;
        [JsonProperty("wildReels")] public List<int> WildReels;
    }

    public class SimpleCompensationConfig
    {
        [JsonProperty("bonusType")] public string BonusType;
        [JsonProperty("compensation")] public List<SimpleCompensationConfigEntry> Compensation;
        /// <summary>
        /// Start and End are raw longs with no unit conversion here. Params keeps arbitrary extra
        /// values as untyped objects.
        /// </summary>
        [JsonProperty("end")] public long? End;
        [JsonProperty("params")] public Dictionary<string, object> Params;
        [JsonProperty("start")] public long? Start;
        [JsonProperty("strategyName")] public string StrategyName;
    }

    public class SimpleCompensationConfigEntry
    {
        [JsonProperty("compensationValue")] public double? CompensationValue;
        [JsonProperty("currencyParams")] public string CurrencyParams;
        [JsonProperty("currencyType")] public string CurrencyType;
        [JsonProperty("useMultiplier")] public bool? UseMultiplier;
    }
}
