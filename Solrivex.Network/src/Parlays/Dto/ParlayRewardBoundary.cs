/*
 * One reward boundary: a type string plus lists of coin and booster limits; either list stays null
 * when its key is absent.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class ParlayRewardBoundary {
        [JsonProperty("coins")]
        public List<CoinsParlayRewardBoundary> Coins;

        [JsonProperty("boosters")]
        public List<BoosterParlayRewardBoundary> Boosters;

        [JsonProperty("type")]
        public string Type;
    }
}
