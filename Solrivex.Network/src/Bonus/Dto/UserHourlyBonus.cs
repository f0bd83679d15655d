/*
 * Per-user hourly bonus counters holding the time left, collected count, free and purchased
 * attempts, id and last collected time.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UserHourlyBonus
    {
        /// <summary>
        /// TimeLeft and NumberOfCollected are non-nullable, so missing keys give 0 and a JSON null
        /// throws.
        /// </summary>
        [JsonProperty(PropertyName = "timeLeft")]
        public long TimeLeft;
        [JsonProperty(PropertyName = "purchasedAttempts")]
        public int? PurchasedAttempts;
        [JsonProperty(PropertyName = "freeAttempts")]
        public int? FreeAttempts;
        [JsonProperty(PropertyName = "numberOfCollected")]
        public int NumberOfCollected;
        [JsonProperty(PropertyName = "id")]
        public long? Id;

        [JsonProperty(PropertyName = "lastCollectedTime")]
        public long? LastCollectedTime;
    }
}
