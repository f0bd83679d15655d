/*
 * Maps one mission from JSON. It carries a numeric goal and progress, string parameters as
 * key-value entries, a reward list, and the round it belongs to by integer id. Every number is
 * nullable, so a missing key yields null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingMissionDTO
    {
        [Newtonsoft.Json.JsonProperty("goal")]
        public double? Goal;
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id;
        [Newtonsoft.Json.JsonProperty("params")]
        public List<MapEntryStringValue> Params;
        [Newtonsoft.Json.JsonProperty("progress")]
        public double? Progress;
        [Newtonsoft.Json.JsonProperty("rewards")]
        public List<FishingRewardDTO> Rewards;
        /// <summary>
        /// Same int? type as FishingRoundStateDTO.Id and FishingStateDTO.CurrentRoundId.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("roundId")]
        public int? RoundId;
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type;
    }
}
