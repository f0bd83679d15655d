using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto {
    /// <summary>
    ///     Параметры, передаваемые в действие
    /// </summary>
    public class KeyValueActionParam_String {
        /// <summary>
        ///     String value
        /// </summary>
        [JsonProperty("value")]
        public string Value;

        /// <summary>
        ///     Key
        /// </summary>
        [JsonProperty("key")]
        public string Key;
    }
}
