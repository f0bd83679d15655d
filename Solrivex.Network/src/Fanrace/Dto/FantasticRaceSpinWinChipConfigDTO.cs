/*
 * Maps bet values to chip names; Json.NET parses each JSON key string, e.g. "2.5", into a double
 * key.
 */
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceSpinWinChipConfigDTO
    {
        [JsonProperty(PropertyName = "highestChipPerBet")]
        public Dictionary<double, string> HighestChipPerBet;
    
    }
}
