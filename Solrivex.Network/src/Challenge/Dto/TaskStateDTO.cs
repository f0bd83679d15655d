/*
 * State of one task, linked to its configuration by TaskConfigId. It holds start and completion
 * times, start level, progress as a long and as a double, and reward status. Every field is
 * nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class TaskStateDTO
    {
		[JsonProperty("completeTimeMS")]
		public long? CompleteTimeMS;
		[JsonProperty("currentAmount")]
		public long? CurrentAmount;
		[JsonProperty("currentAmountDouble")]
		public double? CurrentAmountDouble;
		[JsonProperty("reward")]
		public double? Reward;
		[JsonProperty("rewarded")]
		public bool? Rewarded;
		[JsonProperty("startLevel")]
		public int? StartLevel;
		[JsonProperty("startTimeMS")]
		public long? StartTimeMS;
		[JsonProperty("taskConfigId")]
		public int? TaskConfigId;
	}
}
