/*
 * Couples a progress result with the full race state so one response carries both.
 */
using System;


using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceProgressResultWithStateDTO
    {
        [JsonProperty(PropertyName = "progress")]
        public FantasticRaceProgressResultDTO Progress;

        [JsonProperty(PropertyName = "state")]
        public FantasticRaceStateDTO State;
    
    }
}
