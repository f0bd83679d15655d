/*
 * A map as the server sends it: a name plus its list of step entries, kept in JSON array order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceMapDTO
    {
        [JsonProperty("name")]
        public string Name;
        [JsonProperty("steps")]
        public List<FantasticRaceStepDTO> Steps;
    }
}
