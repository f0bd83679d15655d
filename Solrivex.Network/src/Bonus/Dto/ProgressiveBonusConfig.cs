/*
 * Progressive bonus configuration with an optional start, end, segment, collect period, type and
 * id, plus a list of multipliers.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ProgressiveBonusConfig
    {
        [JsonProperty(PropertyName = "end")]
        public long? End;
        [JsonProperty(PropertyName = "segmentId")]
        public int? SegmentId;
        /// <summary>
        /// This is nullable here, unlike CollectPeriod in HourlyBonusConfig, so an absent key stays
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "collectPeriod")]
        public long? CollectPeriod;
        /// <summary>
        /// Null elements in the array are kept as null.
        /// </summary>
        [JsonProperty(PropertyName = "multipliers")]
        public List<double?> Multipliers;

        [JsonProperty(PropertyName = "start")]
        public long? Start;
        [JsonProperty(PropertyName = "type")]
        public string Type;
        [JsonProperty(PropertyName = "id")]
        public long? Id;
    }
}
