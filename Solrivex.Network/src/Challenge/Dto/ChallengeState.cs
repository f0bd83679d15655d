/*
 * Holds a player's progress in one challenge, linked to a ChallengeConfig through
 * ChallengeConfigId and built from TaskState entries.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeState 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("challengeConfigId")]
        public int? ChallengeConfigId;

        /// <summary>
        /// Finished tasks as a list, kept apart from CurrentTaskState; null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("completedTasksState")]
        public List<TaskState> CompletedTasksState;

        [Newtonsoft.Json.JsonPropertyAttribute("autocompleteTask")]
        public bool? AutocompleteTask;

        [Newtonsoft.Json.JsonPropertyAttribute("endTime")]
        public long? EndTime;

        [Newtonsoft.Json.JsonPropertyAttribute("skipsAvailable")]
        public int? SkipsAvailable;

        [Newtonsoft.Json.JsonPropertyAttribute("rewarded")]
        public bool? Rewarded;

        [Newtonsoft.Json.JsonPropertyAttribute("currentTaskState")]
        public TaskState CurrentTaskState;

        [Newtonsoft.Json.JsonPropertyAttribute("skipsUsed")]
        public int? SkipsUsed;
    }
}
