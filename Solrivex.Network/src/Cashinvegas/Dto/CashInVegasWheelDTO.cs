/*
 * Describes a wheel by its currency, map and step indexes, sector values, multipliers, and the
 * indexes of the winning sector and multiplier.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasWheelDTO
    {
        [JsonProperty("currency")]
        public string Currency;
        
        [JsonProperty("mapIndex")]
        public int? MapIndex;
        
        /// <summary>
        /// Elements are nullable, so a JSON null inside either array deserializes without error.
        /// </summary>
        [JsonProperty("multipliers")]
        public List<float?> Multipliers;
        
        [JsonProperty("sectors")]
        public List<long?> Sectors;
        
        [JsonProperty("stepIndex")]
        public int? StepIndex;
        
        [JsonProperty("winMultiplierIndex")]
        public int? WinMultiplierIndex;
        
        [JsonProperty("winSectorIndex")]
        public int? WinSectorIndex;
    }    
}
