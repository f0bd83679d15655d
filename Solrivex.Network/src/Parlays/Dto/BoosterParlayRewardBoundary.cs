/*
 * JSON shape of a booster reward limit: an optional maximum and a type string.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class BoosterParlayRewardBoundary {
        [JsonProperty("max")]
        public int? Max;

        [JsonProperty("type")]
        public string Type;
    }
}
