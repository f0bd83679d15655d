/*
 * Groups one map's state: a list of drowning chests, a single lighthouse wheel and a list of
 * steps, each left null if its JSON key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesMapStateDTO
    {
        [JsonProperty("drowningChests")]
        public List<PiratesDrowningChestStateDTO> DrowningChests;

        [JsonProperty("lighthouseWheel")]
        public PiratesLighthouseWheelStateDTO LighthouseWheel;

        [JsonProperty("steps")]
        public List<PiratesStepStateDTO> Steps;
    }
}
