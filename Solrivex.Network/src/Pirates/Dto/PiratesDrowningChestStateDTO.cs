/*
 * Holds one drowning chest's state from JSON; AfterStep is an int, Reward a double and
 * TimeToExpire a long, each null when absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesDrowningChestStateDTO
    {
        [JsonProperty("afterStep")]
        public int? AfterStep;

        [JsonProperty("reward")]
        public double? Reward;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("timeToExpire")]
        public long? TimeToExpire;
    }
}
