/*
 * Holds one level's configuration as nullable numbers. It covers bonus bets, coin values,
 * experience start, gems, segment and level-number bounds. Doubles carry amounts, ints carry
 * counts and numbers, and Id is a long. Any absent key leaves its field null.
 */
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class LevelConfig
	{
		[JsonProperty("balanceBonus")]
		public double? BalanceBonus;

		/// <summary>
		/// BaseCoinsValue and BaseCoinsValueMax come as separate keys. Nothing here enforces that
		/// the first stays within the second.
		/// </summary>
		[JsonProperty("baseCoinsValue")]
		public double? BaseCoinsValue;

		[JsonProperty("baseCoinsValueMax")]
		public double? BaseCoinsValueMax;

		[JsonProperty("challengeBet")]
		public double? ChallengeBet;

		[JsonProperty("contributionPoints")]
		public double? ContributionPoints;

		[JsonProperty("dailyBonusBet")]
		public double? DailyBonusBet;

		[JsonProperty("dailyBonusBetPaid")]
		public double? DailyBonusBetPaid;

		[JsonProperty("gemsAmount")]
		public int? GemsAmount;

		[JsonProperty("getgReelsBonusBet")]
		public double? GetgReelsBonusBet;

		[JsonProperty("id")]
		public long? Id;

		[JsonProperty("levelNumber")]
		public int? LevelNumber;

		/// <summary>
		/// MaxLevelNumber and MinLevelNumber sit beside LevelNumber. No check here keeps
		/// LevelNumber between them.
		/// </summary>
		[JsonProperty("maxLevelNumber")]
		public int? MaxLevelNumber;

		[JsonProperty("minLevelNumber")]
		public int? MinLevelNumber;

		[JsonProperty("ppDailyRewardBet")]
		public double? PpDailyRewardBet;

		[JsonProperty("progressiveBonusBet")]
		public double? ProgressiveBonusBet;

		[JsonProperty("segmentId")]
		public int? SegmentId;

		[JsonProperty("startExperience")]
		public double? StartExperience;
	}
}
