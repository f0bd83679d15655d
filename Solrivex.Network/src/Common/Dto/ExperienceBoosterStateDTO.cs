/*
 * Maps booster state from JSON: type, multiplier, end time, remaining time and a queue of entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ExperienceBoosterStateDTO {
        /// <summary>
        /// The JSON key is matched exactly as spelled here, so keep it unchanged.
        /// </summary>
        [JsonProperty("bostersQueue")] public List<MapEntryStringValueDTO> BostersQueue;
        [JsonProperty("endTime")] public long? EndTime;
        [JsonProperty("multiplier")] public double? Multiplier;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
        [JsonProperty("type")] public string Type;
    }
}
