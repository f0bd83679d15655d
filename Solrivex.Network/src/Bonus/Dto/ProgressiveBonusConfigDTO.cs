/*
 * Progressive bonus configuration with nullable id, segment id, start, end, collect period and
 * multiplier list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ProgressiveBonusConfigDTO
    {
        [JsonProperty("collectPeriod")]
        public long? CollectPeriod;

        [JsonProperty("end")]
        public long? End;

        [JsonProperty("id")]
        public long? Id;

        /// <summary>
        /// Nullable doubles, so a null array element becomes null instead of failing conversion.
        /// </summary>
        [JsonProperty("multipliers")]
        public List<double?> Multipliers;

        [JsonProperty("segmentId")]
        public int? SegmentId;

        [JsonProperty("start")]
        public long? Start;
    }
}
