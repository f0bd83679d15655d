/*
 * Tracks a level-up challenge: start, progress and goal counts, free attempts, a maximum
 * multiplier, remaining time and three status flags.
 */
using System;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class LevelUpChallengeProgressDTO
	{
		/// <summary>
		/// The three flags are bool?. Null means the key was absent, which is distinct from false.
		/// </summary>
		[JsonProperty("bonusPostponed")]
		public bool? BonusPostponed;

		[JsonProperty("completed")]
		public bool? Completed;

		[JsonProperty("freeAttempts")]
		public int? FreeAttempts;

		/// <summary>
		/// Start, Progress and Goal are separate ints. No relation among them is checked here.
		/// </summary>
		[JsonProperty("goal")]
		public int? Goal;

		[JsonProperty("maxFreeMutliplier")]
		public double? MaxFreeMutliplier;

		[JsonProperty("progress")]
		public int? Progress;

		[JsonProperty("rewarded")]
		public bool? Rewarded;

		[JsonProperty("start")]
		public int? Start;

		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;
	}
}
