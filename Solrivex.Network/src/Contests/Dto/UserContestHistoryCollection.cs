using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Response object for historical contest user requests
    /// </summary>
    public class UserContestHistoryCollection
    {
        /// <summary>
        /// Null, not empty, when "items" is missing.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public List<UserContestHistory> Items { get; set; }
    }
}
