/*
 * Holds a config type and a DefaultValue of the same class, so configs can nest to any depth.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class SimpleConfig
    {
        [JsonProperty(PropertyName = "configType")]
        public string ConfigType { get; set; }

        /// <summary>
        /// The nesting ends where defaultValue is null or absent.
        /// </summary>
        [JsonProperty(PropertyName = "defaultValue")]
        public SimpleConfig DefaultValue { get; set; }
    }
}
