/*
 * One word read from JSON. It repeats its board id, so it can be matched to a WordsBoardDTO, and
 * it holds its letters as LetterDTO entries along with reward fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordDTO
    {
        [JsonProperty("boardId")]
        public int? BoardId;

        [JsonProperty("direction")]
        public string? Direction;

        [JsonProperty("id")]
        public int? Id;

        /// <summary>
        /// Length is sent apart from Word and Letters, and nothing here keeps the three in
        /// agreement.
        /// </summary>
        [JsonProperty("length")]
        public int? Length;

        [JsonProperty("letters")]
        public List<LetterDTO>? Letters;

        [JsonProperty("position")]
        public int? Position;

        [JsonProperty("reward")]
        public double? Reward;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("word")]
        public string? Word;
    }
}
