/*
 * One booster entry with its multiplier, duration, state, source, gift token, and lost and
 * previous win counts and sums.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class TurboWinsBoosterResponse
{
	/// <summary>
	/// DurationSeconds and TimeToEndMs are both raw longs; this type applies no unit conversion to
	/// either.
	/// </summary>
	[JsonProperty("durationSeconds")]
	public long? DurationSeconds;

	[JsonProperty("giftToken")]
	public string GiftToken;

	[JsonProperty("multiplier")]
	public double? Multiplier;

	[JsonProperty("numberOfLostTurboWins")]
	public long? NumberOfLostTurboWins;

	[JsonProperty("numberOfPreviousTurboWins")]
	public long? NumberOfPreviousTurboWins;

	[JsonProperty("source")]
	public string Source;

	[JsonProperty("state")]
	public string State;

	[JsonProperty("sumOfLostTurboWins")]
	public double? SumOfLostTurboWins;

	[JsonProperty("sumOfPreviousTurboWins")]
	public double? SumOfPreviousTurboWins;

	[JsonProperty("timeToEndMs")]
	public long? TimeToEndMs;
}
}
