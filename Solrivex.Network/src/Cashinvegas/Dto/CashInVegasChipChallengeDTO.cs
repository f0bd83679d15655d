/*
 * Holds one chip challenge as deserialized by Newtonsoft.Json, with JsonProperty mapping camelCase
 * JSON keys onto the public fields.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    /// <summary>
    /// Every value field is nullable, so a key that is missing or sent as null stays null instead
    /// of becoming 0 or false; readers must check HasValue.
    /// </summary>
    public class CashInVegasChipChallengeDTO
    {
        [JsonProperty("challengeEnd")]
        public Nullable<double> ChallengeEnd;
        [JsonProperty("challengeMultiplier")]
        public Nullable<double> ChallengeMultiplier;
        [JsonProperty("challengeStart")]
        public Nullable<double> ChallengeStart;
        [JsonProperty("chipAmount")]
        public Nullable<long> ChipAmount;
        [JsonProperty("chipType")]
        public string ChipType;
        [JsonProperty("mapIndex")]
        public Nullable<int> MapIndex;
        [JsonProperty("rewarded")]
        public Nullable<bool> Rewarded;
        [JsonProperty("timeToEnd")]
        public Nullable<long> TimeToEnd;
        [JsonProperty("timerPosition")]
        public Nullable<double> TimerPosition;
    }
}
