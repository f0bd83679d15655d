/*
 * Reports dice attempts, progress toward the next dice goal and two remaining times.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class IceDiceProgressResponse
	{
		[JsonProperty("diceAttempts")]
		public int? DiceAttempts;

		[JsonProperty("nextDiceGoal")]
		public double? NextDiceGoal;

		/// <summary>
		/// NextDiceProgress and NextDiceGoal are both doubles. Any ratio of them is left to the
		/// reader.
		/// </summary>
		[JsonProperty("nextDiceProgress")]
		public double? NextDiceProgress;

		/// <summary>
		/// Both remaining times are long?, unlike the int and double fields above.
		/// </summary>
		[JsonProperty("timeToBoosterEnd")]
		public long? TimeToBoosterEnd;

		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;
	}
}
