/*
 * Carries one key, value and type entry plus a nullable default flag, and Newtonsoft binds each
 * field by the lowercase name in its attribute.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ClientConfigProperty
    {
        [JsonProperty(PropertyName = "value")]
        public string Value;
        [JsonProperty(PropertyName = "type")]
        public string Type;
        [JsonProperty(PropertyName = "key")]
        public string Key;

        [JsonProperty(PropertyName = "isDefault")]
        public bool? IsDefault;
    }
}
