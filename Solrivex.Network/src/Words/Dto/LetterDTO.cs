/*
 * Holds one letter as read from JSON by Newtonsoft.Json. Every field is nullable, so a key that is
 * absent from the payload leaves its field null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class LetterDTO
    {
        [JsonProperty("hiddenPrize")]
        public bool? HiddenPrize;

        [JsonProperty("letter")]
        public string? Letter;

        [JsonProperty("opened")]
        public bool? Opened;

        [JsonProperty("position")]
        public int? Position;

        [JsonProperty("rank")]
        public int? Rank;

        [JsonProperty("reward")]
        public double? Reward;

        [JsonProperty("rewarded")]
        public bool? Rewarded;
    }
}
