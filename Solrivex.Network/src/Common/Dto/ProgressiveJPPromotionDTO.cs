/*
 * One promotion record for a progressive jackpot, with timing, a multiplier and the machine ids it
 * includes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class ProgressiveJPPromotionDTO
{
	[JsonProperty("endTime")]
	public long? EndTime;

	/// <summary>
	/// Machine ids are nullable longs, so the list can hold null entries.
	/// </summary>
	[JsonProperty("includeMachines")]
	public List<long?> IncludeMachines;

	[JsonProperty("jackpotType")]
	public string JackpotType;

	[JsonProperty("multiplier")]
	public double? Multiplier;

	[JsonProperty("promotionType")]
	public string PromotionType;

	[JsonProperty("timeToEnd")]
	public long? TimeToEnd;
}
}
