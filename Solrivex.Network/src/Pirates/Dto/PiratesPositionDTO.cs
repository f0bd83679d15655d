/*
 * Locates a position by map index and step index, both nullable ints.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesPositionDTO
    {
        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("stepIndex")]
        public int? StepIndex;
    }
}
