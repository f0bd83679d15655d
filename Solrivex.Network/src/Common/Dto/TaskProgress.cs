/*
 * Holds current and total counts for one task in a challenge, as nested in ChallengeProgress.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class TaskProgress 
    {
        /// <summary>
        /// Both counts are nullable; a ratio such as 3 of 10 can only be computed after both are
        /// checked for null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("totalNumber")]
        public long? TotalNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("currentNumber")]
        public long? CurrentNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("taskId")]
        public int? TaskId;

        [Newtonsoft.Json.JsonPropertyAttribute("challengeId")]
        public int? ChallengeId;
    }
}
