/*
 * Holds a bag rank and a long timeToNext value as sent, both nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsDailyBagDTO
    {
        [JsonProperty("rank")]
        public int? Rank;

        [JsonProperty("timeToNext")]
        public long? TimeToNext;
    }
}
