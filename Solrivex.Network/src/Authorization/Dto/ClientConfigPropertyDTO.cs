/*
 * One client configuration entry. Value is always a string whatever Type names, so any conversion
 * falls to the reader.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ClientConfigPropertyDTO
    {
        [JsonProperty("isDefault")]
        public bool? IsDefault;

        [JsonProperty("key")]
        public string Key;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("value")]
        public string Value;
    }
}
