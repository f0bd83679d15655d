/*
 * JSON shape of a coin reward range, with optional min, max and bet index.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class CoinsParlayRewardBoundary {
        [JsonProperty("max")]
        public double? Max;

        [JsonProperty("betIdx")]
        public int? BetIdx;

        [JsonProperty("min")]
        public double? Min;
    }
}
