/*
 * State of a challenge: the configuration it points to by id, completed and current task states,
 * end time, reward status and skip counters.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Challenge.Dto
{
	public class ChallengeStateDTO
	{
		[JsonProperty("autocompleteTask")]
		public bool? AutocompleteTask;
		[JsonProperty("challengeConfigId")]
		public int? ChallengeConfigId;
		/// <summary>
		/// Null when the key is absent, which is distinct from an empty list of completed tasks.
		/// </summary>
		[JsonProperty("completedTasksState")]
		public List<TaskStateDTO> CompletedTasksState;
		[JsonProperty("currentTaskState")]
		public TaskStateDTO CurrentTaskState;
		[JsonProperty("endTime")]
		public long? EndTime;
		[JsonProperty("rewardCompensation")]
		public CompensationDTO RewardCompensation;
		[JsonProperty("rewarded")]
		public bool? Rewarded;
		[JsonProperty("skipsAvailable")]
		public int? SkipsAvailable;
		[JsonProperty("skipsUsed")]
		public int? SkipsUsed;
	}
}
