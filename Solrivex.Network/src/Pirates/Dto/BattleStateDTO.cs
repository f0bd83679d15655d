/*
 * Holds a battle's list of attack records plus its started and completed flags; an absent key
 * leaves the list or flag null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class BattleStateDTO
    {
        [JsonProperty("attacks")]
        public List<AttackAttemptDTO> Attacks;

        [JsonProperty("completed")]
        public bool? Completed;

        [JsonProperty("started")]
        public bool? Started;
    }
}
