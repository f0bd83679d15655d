/*
 * One board from JSON with its id, reward amount, rewarded flag and words. Each WordDTO repeats
 * this board's id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsBoardDTO
    {
        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("reward")]
        public double? Reward;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("words")]
        public List<WordDTO>? Words;
    }
}
