/*
 * Base request plus an optional bet id; StartParlay sends it.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class StartParlayRequest : BaseRequest {
        [JsonProperty("betId")]
        public int? BetId;
    }
}
