/*
 * Response-side twin of PolicyContent with identical fields, used in GetPolicyContentStateResponse
 * and LightWeightSlotAuthorizationResponse.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class PolicyContentDTO
    {
        [JsonProperty("minVersion")]
        public int? MinVersion;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("version")]
        public int? Version;
    }
}
