using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Leader board points DTO
    /// </summary>
    public class LeaderBoardPointsDto
    {
        /// <summary>
        ///  place +1 (to fit to percentiles dto)
        /// </summary>
        [JsonProperty(PropertyName = "specialPlace")]
        public System.Nullable<int> SpecialPlace { get; set; }

        /// <summary>
        ///  the calculated points
        /// </summary>
        [JsonProperty(PropertyName = "points")]
        public System.Nullable<long> Points { get; set; }

        /// <summary>
        ///  the percentile in which the user is
        /// </summary>
        [JsonProperty(PropertyName = "topPercentile")]
        public System.Nullable<double> TopPercentile { get; set; }

        /// <summary>
        ///  the multiplier applied to calculate the win rate
        /// </summary>
        [JsonProperty(PropertyName = "multiplier")]
        public System.Nullable<double> Multiplier { get; set; }
    }
}
