/*
 * Describes one tier as a points range from Start to End, with an ordering value and optional
 * unlock details.
 */
using System;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contribution.Dto;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class UserTierPointsRange
    {
        [JsonProperty(PropertyName = "tier")]
        public string Tier { get; set; }

        [JsonProperty(PropertyName = "start")]
        public System.Nullable<double> Start { get; set; }

        [JsonProperty(PropertyName = "unlockInfo")]
        public TierUnlockInfo UnlockInfo { get; set; }

        [JsonProperty(PropertyName = "end")]
        public System.Nullable<double> End { get; set; }

        /// <summary>
        /// Order is nullable, so any code that sorts ranges by it has to handle missing values.
        /// </summary>
        [JsonProperty(PropertyName = "order")]
        public System.Nullable<int> Order { get; set; }
    }
}
