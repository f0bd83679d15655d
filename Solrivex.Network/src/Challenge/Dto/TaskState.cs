/*
 * Records one task's progress within a ChallengeState, pointing at a task configuration through
 * TaskConfigId.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    public class TaskState 
    {
        /// <summary>
        /// Every value here is nullable; a missing key reads back as null, which has to be checked
        /// before any arithmetic on these fields.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("startTimeMS")]
        public long? StartTimeMS;

        [Newtonsoft.Json.JsonPropertyAttribute("completeTimeMS")]
        public long? CompleteTimeMS;

        [Newtonsoft.Json.JsonPropertyAttribute("currentAmount")]
        public long? CurrentAmount;

        [Newtonsoft.Json.JsonPropertyAttribute("taskConfigId")]
        public int? TaskConfigId;

        [Newtonsoft.Json.JsonPropertyAttribute("rewarded")]
        public bool? Rewarded;

        [Newtonsoft.Json.JsonPropertyAttribute("reward")]
        public double? Reward;

        [Newtonsoft.Json.JsonPropertyAttribute("startLevel")]
        public int? StartLevel;
    }
}
