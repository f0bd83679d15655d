using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    /// <summary>
    ///  Is used to map string key to type such as numbers and string collections
    /// </summary>
    public class KeyValueActionParam_String
    {
        /// <summary>
        /// The value is always a string; numeric use needs parsing by the caller.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>
        /// Same shape as the Game class of this name; the two are not interchangeable types.
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }
    }
}
