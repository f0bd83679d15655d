/*
 * Wheel data for one map step, holding a currency, a list of float multipliers, a list of long
 * sectors and the winning multiplier and sector indices.
 */
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceWheelDTO
    {
        [JsonProperty(PropertyName = "currency")]
        public string Currency;

        [JsonProperty(PropertyName = "mapIndex")]
        public int? MapIndex;

        /// <summary>
        /// Elements are nullable, so a JSON null inside the array becomes a null entry.
        /// </summary>
        [JsonProperty(PropertyName = "multipliers")]
        public List<float?> Multipliers;

        [JsonProperty(PropertyName = "sectors")]
        public List<long?> Sectors;

        [JsonProperty(PropertyName = "stepIndex")]
        public int? StepIndex;

        [JsonProperty(PropertyName = "winMultiplierIndex")]
        public int? WinMultiplierIndex;

        [JsonProperty(PropertyName = "winSectorIndex")]
        public int? WinSectorIndex;
    
    }
}
