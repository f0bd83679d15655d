/*
 * Describes a player's experience booster with its type, multiplier and timing values.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ExperienceBoosterState 
    {
        /// <summary>
        /// The JSON key is spelled bostersQueue, and the attribute has to keep that spelling to
        /// bind the payload; entries are MapEntryStringValue pairs.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("bostersQueue")]
        public List<MapEntryStringValue> BostersQueue;

        [Newtonsoft.Json.JsonPropertyAttribute("endTime")]
        public long? EndTime;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("timeToEnd")]
        public long? TimeToEnd;

        [Newtonsoft.Json.JsonPropertyAttribute("multiplier")]
        public double? Multiplier;
    }
}
