/*
 * Snapshot of a bonus: started and finished flags, the current, next and earlier rounds, the
 * result, and attached free-spin, parlay and user data. Every round uses BonusRound, so one bonus
 * spans a list of previous rounds plus a current round and a next round.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class BonusInfo
	{
		[JsonProperty("bonusStarted")]
		public bool? BonusStarted;

		[JsonProperty("socialGiftBonus")]
		public SocialGiftBonus SocialGiftBonus;

		[JsonProperty("currentRound")]
		public BonusRound CurrentRound;

		[JsonProperty("bonusFinished")]
		public bool? BonusFinished;

		[JsonProperty("bonusType")]
		public string BonusType;

		[JsonProperty("parentSpinId")]
		public long? ParentSpinId;

		[JsonProperty("nextRound")]
		public BonusRound NextRound;

		[JsonProperty("previousRounds")]
		public List<BonusRound> PreviousRounds;

		[JsonProperty("result")]
		public BonusResult Result;

		/// <summary>
		/// ParlayWinGift reuses the SocialGiftBonus type under a different JSON key.
		/// </summary>
		[JsonProperty("parlayWinGift")]
		public SocialGiftBonus ParlayWinGift;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("freeSpinsInfo")]
		public FreeSpinsInfo FreeSpinsInfo;

		[JsonProperty("userParlayInfo")]
		public UserParlayInfo UserParlayInfo;

		[JsonProperty("userInfo")]
		public User UserInfo;
	}
}
