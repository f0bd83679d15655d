/*
 * Mission state, with goal, progress and reward each sent both as an optional long and as an
 * optional double counterpart.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class MissionDTO
{
	/// <summary>
	/// Every number field here is nullable, so either form may be absent; readers must check
	/// HasValue before use.
	/// </summary>
	[JsonProperty("goal")]
	public long? Goal;

	[JsonProperty("goalDouble")]
	public double? GoalDouble;

	[JsonProperty("params")]
	public List<MapEntryStringValue> Params;

	[JsonProperty("progress")]
	public long? Progress;

	[JsonProperty("progressDouble")]
	public double? ProgressDouble;

	[JsonProperty("reward")]
	public long? Reward;

	[JsonProperty("rewardDouble")]
	public double? RewardDouble;

	[JsonProperty("timeToEnd")]
	public long? TimeToEnd;

	[JsonProperty("type")]
	public string Type;
}
}
