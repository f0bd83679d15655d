using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contribution.Dto;

namespace Solrivex.Network.Api.Contribution.Dto
{
    /// <summary>
    ///  Describes vip promotion
    /// </summary>
    public class VipPromotion
    {
        /// <summary>
        ///  A type of the promotion
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        ///  epoch in milliseconds when the promotion should end
        /// </summary>
        [JsonProperty(PropertyName = "endTime")]
        public System.Nullable<long> EndTime { get; set; }

        /// <summary>
        /// Promotion parameters as a key/value list; duplicate keys are kept and order is as sent.
        /// </summary>
        [JsonProperty(PropertyName = "params")]
        public List<KeyValueActionParam_String> Params { get; set; }

        /// <summary>
        ///  time left in milliseconds
        /// </summary>
        [JsonProperty(PropertyName = "timeToEnd")]
        public System.Nullable<long> TimeToEnd { get; set; }

        /// <summary>
        ///  epoch in milliseconds when promotion should start
        /// </summary>
        [JsonProperty(PropertyName = "startTime")]
        public System.Nullable<long> StartTime { get; set; }
    }
}
