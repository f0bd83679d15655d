/*
 * Key/value string entry used in AuxAttributionInfo.Parameters.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class Pair
    {
        [JsonProperty("key")]
        public string Key;

        [JsonProperty("value")]
        public string Value;
    }
}
