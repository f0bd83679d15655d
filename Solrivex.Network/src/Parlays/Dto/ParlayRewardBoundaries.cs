/*
 * JSON wrapper holding a list of reward boundaries under the key boudaries.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class ParlayRewardBoundaries {
        [JsonProperty("boudaries")]
        public List<ParlayRewardBoundary> Boudaries;
    }
}
