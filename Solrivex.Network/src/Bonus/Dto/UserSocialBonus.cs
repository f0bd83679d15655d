/*
 * Per-user social bonus counters holding a collected count, a last collected stamp and an id, each
 * nullable and null when absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UserSocialBonus
    {
        [JsonProperty(PropertyName = "numberOfCollected")]
        public int? NumberOfCollected;
        [JsonProperty(PropertyName = "lastCollected")]
        public long? LastCollected;
        [JsonProperty(PropertyName = "id")]
        public long? Id;
    }
}
