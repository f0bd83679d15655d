/*
 * Holds one chip challenge read from JSON, each field bound to the key named in its JsonProperty
 * attribute.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class CashInVegasChipChallengeDTO
    {
        [JsonProperty("challengeEnd")]
        public double? ChallengeEnd;

        [JsonProperty("challengeMultiplier")]
        public double? ChallengeMultiplier;

        [JsonProperty("challengeStart")]
        public double? ChallengeStart;

        /// <summary>
        /// The value types are nullable, so a key absent from the JSON leaves null, distinct from a
        /// sent zero or false.
        /// </summary>
        [JsonProperty("chipAmount")]
        public long? ChipAmount;

        [JsonProperty("chipType")]
        public string ChipType;

        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("timerPosition")]
        public double? TimerPosition;
    }
}
