/*
 * Maps one level's configuration from JSON: its number and optional range bounds, starting
 * experience, several bet values, bonuses, gem amount and segment id.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class LevelConfigDTO
    {
        /// <summary>
        /// BalanceBonus, DailyBonusBet, LevelNumber, ProgressiveBonusBet and StartExperience are
        /// not nullable, so a missing key reads as 0.
        /// </summary>
        [JsonProperty("balanceBonus")] public double BalanceBonus;
        [JsonProperty("baseCoinsValue")] public double? BaseCoinsValue;
        [JsonProperty("baseCoinsValueMax")] public double? BaseCoinsValueMax;
        [JsonProperty("challengeBet")] public double? ChallengeBet;
        [JsonProperty("contributionPoints")] public double? ContributionPoints;
        [JsonProperty("dailyBonusBet")] public double DailyBonusBet;
        [JsonProperty("gReelsBonusBet")] public double? GReelsBonusBet;
        [JsonProperty("gemsAmount")] public int? GemsAmount;
        [JsonProperty("id")] public long? Id;
        [JsonProperty("levelNumber")] public int LevelNumber;
        /// <summary>
        /// Min and max level numbers are nullable, unlike LevelNumber, so they may be absent.
        /// </summary>
        [JsonProperty("maxLevelNumber")] public int? MaxLevelNumber;
        [JsonProperty("minLevelNumber")] public int? MinLevelNumber;
        [JsonProperty("ppDailyRewardBet")] public double? PpDailyRewardBet;
        [JsonProperty("progressiveBonusBet")] public double ProgressiveBonusBet;
        [JsonProperty("segmentId")] public int? SegmentId;
        [JsonProperty("startExperience")] public double StartExperience;
    }
}
