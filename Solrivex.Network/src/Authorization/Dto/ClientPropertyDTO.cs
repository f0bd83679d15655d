/*
 * Plain key/value string entry for client properties, sent and received in the same shape.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ClientPropertyDTO
    {
        [JsonProperty("key")]
        public string Key;

        [JsonProperty("value")]
        public string Value;
    }
}
