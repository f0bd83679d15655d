using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    /// <summary>
    ///  Is used to map string key to type such as numbers and string collections
    /// </summary>
    public class KeyValueActionParam_String
    {
        /// <summary>
        /// The value is always kept as a string; any number must be parsed by the caller.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>
        /// Same shape as the Contribution class of this name, but a separate type in another
        /// namespace.
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }
    }
}
