/*
 * One row of a percentile table, in which a special place or top percentile is paired with the
 * multiplier applied there. All of its values are nullable.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class PercentileMultiplier
    {
        [JsonProperty(PropertyName = "specialPlace")]
        public System.Nullable<int> SpecialPlace { get; set; }

        [JsonProperty(PropertyName = "topPercentile")]
        public System.Nullable<double> TopPercentile { get; set; }

        [JsonProperty(PropertyName = "multiplier")]
        public System.Nullable<double> Multiplier { get; set; }
    }
}
