/*
 * Pairs a full UserDTO snapshot with optional change fields for balance, experience, level, gems,
 * boosters and other counters, plus the machine involved.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
// Contains user state and deltas of change of each individual user attribute

public class UpdatedUserDTO
{
	/// <summary>
	/// Each delta is nullable, so an absent key reads as null rather than 0, letting callers tell a
	/// change that was not sent apart from a sent zero.
	/// </summary>
	[JsonProperty("balanceDelta")]
	public double? BalanceDelta;

	[JsonProperty("buzzerBoosterStatus")]
	public string BuzzerBoosterStatus;

	[JsonProperty("contestBoosterDelta")]
	public int? ContestBoosterDelta;

	[JsonProperty("dailyBonusRound")]
	public int? DailyBonusRound;

	[JsonProperty("dailyBonusSpinsDelta")]
	public int? DailyBonusSpinsDelta;

	[JsonProperty("dicesDelta")]
	public int? DicesDelta;

	[JsonProperty("experienceBoosterDelta")]
	public long? ExperienceBoosterDelta;

	[JsonProperty("experienceBoosterType")]
	public string ExperienceBoosterType;

	[JsonProperty("experienceDelta")]
	public double? ExperienceDelta;

	[JsonProperty("freeSpinCount")]
	public int? FreeSpinCount;

	[JsonProperty("gemsDelta")]
	public int? GemsDelta;

	[JsonProperty("levelDelta")]
	public int? LevelDelta;

	[JsonProperty("livesDelta")]
	public int? LivesDelta;

	[JsonProperty("machineId")]
	public long? MachineId;
	
	[JsonProperty("scoreDelta")]
	public double? ScoreDelta;

	[JsonProperty("turboWinsBoosterStatus")]
	public string TurboWinsBoosterStatus;

	[JsonProperty("usdDelta")]
	public double? UsdDelta;

	/// <summary>
	/// User holds the absolute values; the deltas are separate fields and this type does not apply
	/// them to it.
	/// </summary>
	[JsonProperty("user")]
	public UserDTO User;

	[JsonProperty("vipPointsDelta")]
	public long? VipPointsDelta;
}
}
