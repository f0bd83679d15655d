/*
 * Defines two key/value pair shapes for JSON, one with a nullable double value and one with a
 * string value.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class KeyValueActionParam_Double
    {
        [JsonProperty("value")] public double? Value;
        [JsonProperty("key")] public string Key;
    }
    
    public class KeyValueActionParam_String
    {
        [JsonProperty("key")] public string Key;
        [JsonProperty("value")] public string Value;
    }
}
