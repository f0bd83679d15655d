/*
 * Reports turbo-wins booster state: a state string, a multiplier, a duration and time remaining, a
 * recreation time, an update count, a gift token, and counts and sums of previous and lost turbo
 * wins.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class TurboWinsBoosterResponse
	{
		[JsonProperty("sumOfPreviousTurboWins")]
		public double? SumOfPreviousTurboWins;
		[JsonProperty("updatedTimes")]
		public long? UpdatedTimes;
		[JsonProperty("giftToken")]
		public string GiftToken;
		[JsonProperty("numberOfPreviousTurboWins")]
		public long? NumberOfPreviousTurboWins;
		[JsonProperty("sumOfLostTurboWins")]
		public double? SumOfLostTurboWins;
		/// <summary>
		/// The names give the units: durationSeconds is in seconds and timeToEndMs is in
		/// milliseconds, so the two cannot be compared without converting.
		/// </summary>
		[JsonProperty("durationSeconds")]
		public long? DurationSeconds;
		[JsonProperty("state")]
		public string State;
		[JsonProperty("recreationTime")]
		public long? RecreationTime;
		[JsonProperty("multiplier")]
		public double? Multiplier;
		[JsonProperty("timeToEndMs")]
		public long? TimeToEndMs;
		/// <summary>
		/// Each Number field counts wins as a long, while its matching Sum field totals them as a
		/// double.
		/// </summary>
		[JsonProperty("numberOfLostTurboWins")]
		public long? NumberOfLostTurboWins;
	}
}
