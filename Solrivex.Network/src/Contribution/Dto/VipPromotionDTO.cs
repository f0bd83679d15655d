/*
 * Maps one promotion entry: a type string, string-valued parameters, and start, end and remaining
 * times as nullable 64-bit integers.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class VipPromotionDTO
    {
        [JsonProperty("endTime")]
        public long? EndTime;

        [JsonProperty("params")]
        public List<KeyValueActionParam_String> Params;

        [JsonProperty("startTime")]
        public long? StartTime;

        /// <summary>
        /// Read as its own field, not computed from EndTime here.
        /// </summary>
        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("type")]
        public string Type;
    }
}
