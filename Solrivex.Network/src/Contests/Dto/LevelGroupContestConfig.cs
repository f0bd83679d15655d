using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  A configuration of contest by group
    /// </summary>
    public class LevelGroupContestConfig
    {
        /// <summary>
        ///  Max level of group
        /// </summary>
        [JsonProperty(PropertyName = "maxLevel")]
        public System.Nullable<int> MaxLevel { get; set; }

        /// <summary>
        ///  Total prize fund
        /// </summary>
        [JsonProperty(PropertyName = "defaultPrizeTotal")]
        public double DefaultPrizeTotal { get; set; }

        /// <summary>
        ///  Config identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<long> Id { get; set; }

        /// <summary>
        ///  Min level of group
        /// </summary>
        [JsonProperty(PropertyName = "minLevel")]
        public System.Nullable<int> MinLevel { get; set; }
    }
}
