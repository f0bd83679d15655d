/*
 * Hourly bonus state for a user: free and purchased attempts, id, last collected time, collected
 * count and time left.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UserHourlyBonusDTO
    {
        [JsonProperty("freeAttempts")]
        public int? FreeAttempts;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("lastCollectedTime")]
        public long? LastCollectedTime;

        /// <summary>
        /// Non-nullable, like TimeLeft, unlike the other fields: a missing key leaves 0, so a zero
        /// count cannot be told apart from an absent one.
        /// </summary>
        [JsonProperty("numberOfCollected")]
        public int NumberOfCollected;

        [JsonProperty("purchasedAttempts")]
        public int? PurchasedAttempts;

        [JsonProperty("timeLeft")]
        public long TimeLeft;
    }
}
