/*
 * Tracks one mission's progress, with goal, progress and reward each carried twice: as long? and
 * as a Double-suffixed double?. A reader has to choose which form to trust, since the class does
 * not sync them.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class MissionProgress
	{
		[JsonProperty("goal")]
		public long? Goal;

		[JsonProperty("goalDouble")]
		public double? GoalDouble;

		/// <summary>
		/// Params is a list of string map entries rather than a dictionary, so duplicate keys are
		/// possible in the list.
		/// </summary>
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
