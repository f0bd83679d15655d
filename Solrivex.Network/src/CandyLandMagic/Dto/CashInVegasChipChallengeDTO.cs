/*
 * Describes one chip challenge read from JSON and tied to a map by index. Start, end and timer
 * values are doubles, and the remaining time is a long.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class CashInVegasChipChallengeDTO {

		[JsonProperty(PropertyName = "challengeEnd")]
		public double? ChallengeEnd;

		[JsonProperty(PropertyName = "challengeMultiplier")]
		public double? ChallengeMultiplier;

		[JsonProperty(PropertyName = "challengeStart")]
		public double? ChallengeStart;

		[JsonProperty(PropertyName = "chipAmount")]
		public long? ChipAmount;

		[JsonProperty(PropertyName = "chipType")]
		public string ChipType;

		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		/// <summary>
		/// Null when the key is absent, which differs from an explicit false.
		/// </summary>
		[JsonProperty(PropertyName = "rewarded")]
		public bool? Rewarded;

		[JsonProperty(PropertyName = "timeToEnd")]
		public long? TimeToEnd;

		[JsonProperty(PropertyName = "timerPosition")]
		public double? TimerPosition;
	}
}
