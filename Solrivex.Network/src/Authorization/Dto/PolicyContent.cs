/*
 * Policy content identity used in requests, with the same three fields and JSON names as
 * PolicyContentDTO.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class PolicyContent
    {
        [JsonProperty("minVersion")]
        public int? MinVersion;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("version")]
        public int? Version;
    }
}
