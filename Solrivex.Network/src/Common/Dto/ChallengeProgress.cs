/*
 * Links a challenge id and a timeToEnd value with one nested TaskProgress.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class ChallengeProgress 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("task")]
        public TaskProgress Task;

        [Newtonsoft.Json.JsonPropertyAttribute("timeToEnd")]
        public long? TimeToEnd;

        [Newtonsoft.Json.JsonPropertyAttribute("challengeId")]
        public long? ChallengeId;
    }
}
