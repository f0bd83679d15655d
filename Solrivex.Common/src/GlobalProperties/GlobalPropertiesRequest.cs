using Newtonsoft.Json;

namespace Solrivex.Common.GlobalProperties
{
    /// <summary>
    /// The client properties request.
    /// </summary>
    public class GlobalPropertiesRequest
    {
        /// <summary>
        /// App version.
        /// </summary>
        [JsonProperty("version")]
        public string Version;

        /// <summary>
        /// App platform.
        /// </summary>
        [JsonProperty("platform")]
        public string Platform;
    }
}
