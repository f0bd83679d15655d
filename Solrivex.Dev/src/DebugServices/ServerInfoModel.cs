/*
 * Maps the camelCase keys of a server build-info JSON document onto properties through Newtonsoft
 * attributes.
 */
using Newtonsoft.Json;

namespace Solrivex.Dev.DebugServices
{
    public class ServerInfoModel
    {
        [JsonProperty("branch")]
        public string Branch { get; set; }
        [JsonProperty("build")]
        public string Build { get; set; }
        [JsonProperty("buildUrl")]
        public string BuildUrl { get; set; }
        [JsonProperty("commit")]
        public string Commit { get; set; }
        /// <summary>
        /// The JSON key gcpProject lands in Gcp, not in a property named after it.
        /// </summary>
        [JsonProperty("gcpProject")]
        public string Gcp { get; set; }
        [JsonProperty("gcpVersion")]
        public string gcpVersion { get; set; }
    }
}
