using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contribution.Dto;

namespace Solrivex.Network.Api.Contribution.Dto
{
    /// <summary>
    /// Benefits of one tier; points are between Start and End, with the key/value data in Data.
    /// </summary>
    public class TierBenefitsConfig
    {
        /// <summary>
        /// Tier name as a string, matched to UserTierPointsRange.Tier by text.
        /// </summary>
        [JsonProperty(PropertyName = "tier")]
        public string Tier { get; set; }

        /// <summary>
        ///  End of the corresponding tier by points
        /// </summary>
        [JsonProperty(PropertyName = "end")]
        public System.Nullable<double> End { get; set; }

        /// <summary>
        /// Numeric benefit values keyed by name; null if the field is absent.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public List<KeyValueActionParam_Double> Data { get; set; }

        /// <summary>
        ///  Start of the corresponding tier by points
        /// </summary>
        [JsonProperty(PropertyName = "start")]
        public System.Nullable<double> Start { get; set; }
    }
}
