/*
 * Config entry tied to a gold album tag id. It holds an enabled flag and a SimpleConfig default
 * value.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class GoldAlbumUserTagConfig 
    {
        [JsonProperty("configType")]
        public string ConfigType;
        [JsonProperty("defaultValue")]
        public SimpleConfig DefaultValue;
        [JsonProperty("enabled")]
        public bool? Enabled;
        [JsonProperty("goldAlbumTagId")]
        public long? GoldAlbumTagId;
    }
}
