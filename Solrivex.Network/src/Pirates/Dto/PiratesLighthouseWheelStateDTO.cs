/*
 * Holds the lighthouse wheel's state from JSON; Sectors is a list of nullable doubles, so the list
 * itself and each entry can be null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesLighthouseWheelStateDTO
    {
        [JsonProperty("afterStep")]
        public int? AfterStep;

        [JsonProperty("reward")]
        public double? Reward;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("sectors")]
        public List<double?> Sectors;
    }
}
