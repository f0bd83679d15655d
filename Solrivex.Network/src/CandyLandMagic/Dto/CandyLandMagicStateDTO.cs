/*
 * Carries a campaign state snapshot that Newtonsoft deserializes from JSON. It combines chip
 * counts, map progress, lists of chip challenges, maps and wormholes, and nested shared DTOs for
 * piggy bank and payment data. Nullable value fields stay null when a key is absent or null, so
 * readers can tell missing data from a real zero.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class CandyLandMagicStateDTO {

		[JsonProperty(PropertyName = "campaignId")]
		public long? CampaignId;

		/// <summary>
		/// An absent or null key leaves this list null rather than empty, so check for null before
		/// iterating.
		/// </summary>
		[JsonProperty(PropertyName = "chipChallenges")]
		public List<CashInVegasChipChallengeDTO> ChipChallenges;

		/// <summary>
		/// Counts are keyed by string and stored as int, so each JSON value must be a whole number.
		/// </summary>
		[JsonProperty(PropertyName = "chips")]
		public Dictionary<string, int> Chips;

		[JsonProperty(PropertyName = "dailyFreeChipType")]
		public string DailyFreeChipType;

		[JsonProperty(PropertyName = "dailyFreeChips")]
		public int? DailyFreeChips;

		[JsonProperty(PropertyName = "grandPrize")]
		public double? GrandPrize;

		[JsonProperty(PropertyName = "headlineName")]
		public string HeadlineName;

		[JsonProperty(PropertyName = "headlinePiggyBankInfo")]
		public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;

		[JsonProperty(PropertyName = "isHighRollerRoom")]
		public bool? IsHighRollerRoom;

		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		[JsonProperty(PropertyName = "mapProgress")]
		public double? MapProgress;

		[JsonProperty(PropertyName = "maps")]
		public List<CandyLandMagicMapDTO> Maps;

		[JsonProperty(PropertyName = "paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

		[JsonProperty(PropertyName = "roundFinished")]
		public bool? RoundFinished;

		[JsonProperty(PropertyName = "timeToEnd")]
		public long? TimeToEnd;

		[JsonProperty(PropertyName = "totalQualifyBet")]
		public double? TotalQualifyBet;

		[JsonProperty(PropertyName = "uncollectedProgress")]
		public double? UncollectedProgress;

		/// <summary>
		/// Each wormhole entry carries its own map and step index.
		/// </summary>
		[JsonProperty(PropertyName = "wormHoles")]
		public List<WormHoleDTO> WormHoles;
	}
}
