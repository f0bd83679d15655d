/*
 * Holds one ice dice mission as the server sends it. Its goal and progress are nullable doubles,
 * its parameters are MapEntryStringValue entries, and its rewards are typed as
 * IceDiceRoundStepDTO, the same type a dice result uses for its step.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Icedice.Dto
{
    public class IceDiceMissionDTO
    {
        [JsonProperty("goal")]
        public double? Goal;

        [JsonProperty("id")]
        public string Id;

        [JsonProperty("params")]
        public List<MapEntryStringValue> Params;

        [JsonProperty("progress")]
        public double? Progress;

        [JsonProperty("rewards")]
        public List<IceDiceRoundStepDTO> Rewards;

        [JsonProperty("roundId")]
        public int? RoundId;

        [JsonProperty("type")]
        public string Type;
    }
}
