/*
 * A user's progressive bonus state with id, last collected time, collected count and time left,
 * all nullable so an absent key yields null rather than zero.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UserProgressiveBonusDTO
    {
        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("lastCollectedTime")]
        public long? LastCollectedTime;

        [JsonProperty("numberOfCollected")]
        public int? NumberOfCollected;

        [JsonProperty("timeLeft")]
        public long? TimeLeft;
    }
}
