using System;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Request with all the details about the result of a specific (finished!) contest
    /// </summary>
    public class GetContestResult : BaseRequest
    {
        /// <summary>
        ///  Contest's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "contestId")]
        public System.Nullable<long> ContestId { get; set; }
    }
}
