/*
 * Holds a JSON state payload as a flat Newtonsoft.Json DTO with no logic. Each public field is
 * bound to a camelCase key by its JsonProperty attribute. Value fields are nullable, so a key
 * missing from the payload reads as null rather than zero or false, and readers must null-check
 * every field before use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
	public class XmasMagicStateDTO
	{
		[JsonProperty(PropertyName = "campaignId")]
		public long? CampaignId;

		[JsonProperty(PropertyName = "chipChallenges")]
		public List<CashInVegasChipChallengeDTO> ChipChallenges;

		/// <summary>
		/// String keys map to int counts. A missing "chips" key leaves the field null, not an empty
		/// dictionary, because it has no initializer.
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
		public List<XmasMagicMapDTO> Maps;

		/// <summary>
		/// This type comes from the common DTO namespace and is read as a nested object under its
		/// key.
		/// </summary>
		[JsonProperty(PropertyName = "paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

		[JsonProperty(PropertyName = "roundFinished")]
		public bool? RoundFinished;

		[JsonProperty(PropertyName = "timeToEnd")]
		public long? TimeToEnd;

		[JsonProperty(PropertyName = "totalQualifyBet")]
		public double? TotalQualifyBet;

		/// <summary>
		/// This is a nullable double, so fractional JSON numbers are kept. Callers must tell a null
		/// apart from 0.
		/// </summary>
		[JsonProperty(PropertyName = "uncollectedProgress")]
		public double? UncollectedProgress;

		[JsonProperty(PropertyName = "wormHoles")]
		public List<WormHoleDTO> WormHoles;
	}
}
