/*
 * State of one named jackpot: current and previous values, generation, qualifying bet and recalc
 * timer, all optional.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class ProgressiveJackPotDTO
{
	[JsonProperty("currentValue")]
	public double? CurrentValue;

	[JsonProperty("generation")]
	public long? Generation;

	[JsonProperty("minQualifBet")]
	public double? MinQualifBet;

	[JsonProperty("name")]
	public string Name;

	[JsonProperty("prevValue")]
	public double? PrevValue;

	/// <summary>
	/// TimeToRecalc is a double, unlike the long timers in the other records.
	/// </summary>
	[JsonProperty("timeToRecalc")]
	public double? TimeToRecalc;
}
}
