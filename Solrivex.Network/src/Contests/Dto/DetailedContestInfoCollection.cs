using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Detailed response object for contest request
    /// </summary>
    public class DetailedContestInfoCollection
    {
        /// <summary>
        /// Null, not empty, when "items" is missing.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public List<DetailedContestInfo> Items { get; set; }
    }
}
