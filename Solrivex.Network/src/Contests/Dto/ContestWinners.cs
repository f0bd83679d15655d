/*
 * Holds a contest-winners response deserialized by Newtonsoft.Json, pairing the configured prize
 * list with the users who won.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Response for contest winners requests
    /// </summary>
    public class ContestWinners
    {
        [JsonProperty(PropertyName = "allPrizes")]
        public List<ContestPrize> AllPrizes { get; set; }

        /// <summary>
        /// Entries use the same ContestUser shape as the opponents list and a contest's own user
        /// entry.
        /// </summary>
        [JsonProperty(PropertyName = "winners")]
        public List<ContestUser> Winners { get; set; }
    }
}
