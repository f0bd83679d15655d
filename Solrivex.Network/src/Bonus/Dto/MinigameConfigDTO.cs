/*
 * Mini game configuration: play conditions, an optional start and end as longs, id, name, options,
 * reward currency, segment, and type.
 */
using System;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameConfigDTO
    {
        /// <summary>
        /// Holds the level and experience values from MinigamePlayConditionsDTO; checking them is
        /// left to the reader.
        /// </summary>
        [JsonProperty("conditions")]
        public MinigamePlayConditionsDTO Conditions;

        [JsonProperty("end")]
        public long? End;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("options")]
        public MinigameOptionsConfigDTO Options;

        [JsonProperty("rewardCurrency")]
        public string RewardCurrency;

        [JsonProperty("segmentId")]
        public int? SegmentId;

        [JsonProperty("start")]
        public long? Start;

        [JsonProperty("type")]
        public string Type;

    }

}
