/*
 * Per-user progressive bonus counters holding the time left, collected count, id and last
 * collected time. All are nullable, unlike the matching fields in UserHourlyBonus.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UserProgressiveBonus
    {
        [JsonProperty(PropertyName = "timeLeft")]
        public long? TimeLeft;
        [JsonProperty(PropertyName = "numberOfCollected")]
        public int? NumberOfCollected;
        [JsonProperty(PropertyName = "id")]
        public long? Id;

        [JsonProperty(PropertyName = "lastCollectedTime")]
        public long? LastCollectedTime;
    }
}
