/*
 * Describes one map as read from JSON: a name, an optional starting progress value and the ordered
 * list of its steps.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasMapDTO
    {
        [JsonProperty("initialProgress")]
        public double? InitialProgress;
        
        [JsonProperty("name")]
        public string Name;
        
        [JsonProperty("steps")]
        public List<CashInVegasStepDTO> Steps;
    }    
}
