/*
 * Holds one attack record read from JSON by Newtonsoft.Json; every field is nullable, so a key
 * absent from the payload stays null instead of 0 or false.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class AttackAttemptDTO
    {
        [JsonProperty("cannonBallsGoal")]
        public int? CannonBallsGoal;

        [JsonProperty("cannonBallsSpent")]
        public int? CannonBallsSpent;

        [JsonProperty("cannonBallsToSinkLeft")]
        public int? CannonBallsToSinkLeft;

        [JsonProperty("completed")]
        public bool? Completed;

        [JsonProperty("damageLevel")]
        public int? DamageLevel;

        [JsonProperty("shipId")]
        public int? ShipId;
    }
}
