/*
 * Models the reply to collecting a campaign round reward: the inherited campaign state, an
 * UpdatedUser block of changes to the player, and a gift token string. Almost every UpdatedUser
 * field is nullable. A key the server leaves out therefore deserializes to null rather than zero,
 * so callers can tell a missing change from a change of zero. The full User object sits beside the
 * deltas, and nothing in these classes combines the two.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
	public class CollectChallengeRoundRewardResponse : ChallengeCampaignStateResponse
	{
		[JsonProperty("updatedUser")]
		public UpdatedUser UpdatedUser;

		[JsonProperty("chiliChaseGiftToken")]
		public string ChiliChaseGiftToken;
	}

	public class UpdatedUser
	{
		[JsonProperty("experienceDelta")]
		public double? ExperienceDelta;

		[JsonProperty("scoreDelta")]
		public double? ScoreDelta;

		[JsonProperty("dailyBonusRound")]
		public int? DailyBonusRound;

		[JsonProperty("experienceBoosterDelta")]
		public long? ExperienceBoosterDelta;

		[JsonProperty("experienceBoosterType")]
		public string ExperienceBoosterType;

		[JsonProperty("balanceDelta")]
		public double? BalanceDelta;

		/// <summary>
		/// GemsDelta is int? while VipPointsDelta is long?. If the JSON holds a number above Int32
		/// range, such as 3000000000, for an int? field, Newtonsoft throws while reading it rather
		/// than truncating.
		/// </summary>
		[JsonProperty("gemsDelta")]
		public int? GemsDelta;

		[JsonProperty("freeSpinCount")]
		public int? FreeSpinCount;

		[JsonProperty("dailyBonusSpinsDelta")]
		public int? DailyBonusSpinsDelta;

		[JsonProperty("vipPointsDelta")]
		public long? VipPointsDelta;

		[JsonProperty("user")]
		public User User;

		[JsonProperty("machineId")]
		public long? MachineId;

		[JsonProperty("contestBoosterDelta")]
		public int? ContestBoosterDelta;

		[JsonProperty("levelDelta")]
		public int? LevelDelta;

		[JsonProperty("livesDelta")]
		public int? LivesDelta;

		[JsonProperty("usdDelta")]
		public double? UsdDelta;
	}
}
