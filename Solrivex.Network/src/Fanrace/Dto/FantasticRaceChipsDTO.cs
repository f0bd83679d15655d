/*
 * Deserialized chip counts: each property name inside the JSON "chips" object maps to an integer.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceChipsDTO
    {
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
    }
}
