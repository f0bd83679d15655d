/*
 * String key and value with an optional numeric timestamp, mapped to lowercase JSON names.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class KeyValuePair
    {
        [JsonProperty("key")]
        public string Key;

        [JsonProperty("timestamp")]
        public long? Timestamp;

        [JsonProperty("value")]
        public string Value;
    }
}
