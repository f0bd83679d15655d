/*
 * Wraps the joined contest as one DetailedContestInfoDTO, null when the key is absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class JoinGroupContestResponse
    {
        [JsonProperty("contest")]
        public DetailedContestInfoDTO Contest;
    }
}
