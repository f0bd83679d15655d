/*
 * Describes one player level's settings, mostly bet sizes and bonus amounts, as deserialized by
 * Newtonsoft.Json.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class LevelConfig 
    {
        /// <summary>
        /// DailyBonusBet, LevelNumber, ProgressiveBonusBet, BalanceBonus and StartExperience are
        /// non-nullable: a missing key gives 0 and a JSON null throws, while the rest are nullable.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("dailyBonusBet")]
        public double DailyBonusBet;

        [Newtonsoft.Json.JsonPropertyAttribute("levelNumber")]
        public int LevelNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("contributionPoints")]
        public double? ContributionPoints;

        [Newtonsoft.Json.JsonPropertyAttribute("ppDailyRewardBet")]
        public double? PpDailyRewardBet;

        [Newtonsoft.Json.JsonPropertyAttribute("gemsAmount")]
        public int? GemsAmount;

        /// <summary>
        /// MinLevelNumber and MaxLevelNumber are optional; this class does not check that the
        /// minimum stays at or below the maximum or relates to LevelNumber.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("minLevelNumber")]
        public int? MinLevelNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("progressiveBonusBet")]
        public double ProgressiveBonusBet;

        [Newtonsoft.Json.JsonPropertyAttribute("maxLevelNumber")]
        public int? MaxLevelNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("challengeBet")]
        public double? ChallengeBet;

        [Newtonsoft.Json.JsonPropertyAttribute("balanceBonus")]
        public double BalanceBonus;

        [Newtonsoft.Json.JsonPropertyAttribute("startExperience")]
        public double StartExperience;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public long? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("gReelsBonusBet")]
        public double? GReelsBonusBet;

        [Newtonsoft.Json.JsonPropertyAttribute("segmentId")]
        public int? SegmentId;
    }
}
