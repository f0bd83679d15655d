/*
 * Goal, prize and progress as nullable doubles from JSON; nothing checks progress against goal.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsDuplicateDTO
    {
        [JsonProperty("goal")]
        public double? Goal;

        [JsonProperty("prize")]
        public double? Prize;

        [JsonProperty("progress")]
        public double? Progress;
    }
}
