/*
 * Maps bet amounts, held as double keys that Newtonsoft parses from JSON property names, to chip
 * strings.
 */
namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class CashInVegasSpinWinChipConfigDTO
    {
        [JsonProperty("highestChipPerBet")]
        public Dictionary<double, string> HighestChipPerBet;
    }    
}
