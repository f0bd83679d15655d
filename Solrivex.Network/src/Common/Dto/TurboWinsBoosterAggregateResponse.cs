/*
 * Aggregate booster state: the current booster, a queue of further boosters, an active flag,
 * lost-win totals and config timing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class TurboWinsBoosterAggregateResponse
{
	[JsonProperty("booster")]
	public TurboWinsBoosterResponse Booster;

	[JsonProperty("boostersQueue")]
	public List<TurboWinsBoosterResponse> BoostersQueue;

	[JsonProperty("isTurboWinsActive")]
	public bool? IsTurboWinsActive;

	[JsonProperty("numberOfLostTurboWins")]
	public long? NumberOfLostTurboWins;

	/// <summary>
	/// RestBoostersCount is sent as its own field and is not derived from BoostersQueue in this
	/// type.
	/// </summary>
	[JsonProperty("restBoostersCount")]
	public long? RestBoostersCount;

	[JsonProperty("sumOfLostTurboWins")]
	public double? SumOfLostTurboWins;

	[JsonProperty("timeToEndConfig")]
	public long? TimeToEndConfig;
}
}
