/*
 * Wheel state: progress toward a goal, cycle and finish flags, paid game options with a
 * source-aware payment option, collectibles, wins and a reward compensation.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class WheelOfWinsStateDTO
{
	[JsonProperty("collectibles")]
	public List<WheelOfWinsCollectibleDTO> Collectibles;

	[JsonProperty("cycle")]
	public int? Cycle;

	[JsonProperty("finished")]
	public bool? Finished;

	[JsonProperty("goal")]
	public int? Goal;

	[JsonProperty("highRollerOnly")]
	public bool? HighRollerOnly;

	[JsonProperty("machineIds")]
	public List<string> MachineIds;

	[JsonProperty("paidGame")]
	public bool? PaidGame;

	[JsonProperty("paidMultiplier")]
	public double? PaidMultiplier;

	[JsonProperty("paymentOptionWrapper")]
	public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

	/// <summary>
	/// Progress and Goal are both nullable ints, so any comparison between them must handle null
	/// first.
	/// </summary>
	[JsonProperty("progress")]
	public int? Progress;

	[JsonProperty("qb")]
	public double? Qb;

	[JsonProperty("resourceUrl")]
	public string ResourceUrl;

	[JsonProperty("rewardCompensation")]
	public CompensationDTO RewardCompensation;

	[JsonProperty("rewarded")]
	public bool? Rewarded;

	[JsonProperty("spinAttempts")]
	public int? SpinAttempts;

	[JsonProperty("timeToEnd")]
	public long? TimeToEnd;

	[JsonProperty("totalQualifyBet")]
	public double? TotalQualifyBet;

	/// <summary>
	/// Wins is a list, while WheelOfWinsRewardDTO carries a single Win of the same type.
	/// </summary>
	[JsonProperty("wins")]
	public List<WheelOfWinsWinStateDTO> Wins;
}
}
