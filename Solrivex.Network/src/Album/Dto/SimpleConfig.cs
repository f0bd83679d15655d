/*
 * Config node whose DefaultValue nests another SimpleConfig. The chain ends where the JSON omits
 * that key or sets it to null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class SimpleConfig 
    {
        [JsonProperty("configType")]
        public string ConfigType;
        [JsonProperty("defaultValue")]
        public SimpleConfig DefaultValue;
    }
}
