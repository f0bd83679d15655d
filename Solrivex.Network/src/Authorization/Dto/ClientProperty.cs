/*
 * A bare key and value pair that Newtonsoft fills from the matching JSON members.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ClientProperty
    {
        [JsonProperty(PropertyName = "value")]
        public string Value;
        [JsonProperty(PropertyName = "key")]
        public string Key;
    }
}
