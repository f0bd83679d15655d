/*
 * Request body for the user-info lookup, carrying a secure key, the external user id and the app
 * name.
 */
using Newtonsoft.Json;

namespace Solrivex.Common.Attribution
{
    public class AttributionUserInfoRequestDTO
    {
        [JsonProperty("secureKey")]
        public string SecureKey { get; set; }

        [JsonProperty("externalUserId")]
        public string ExternalUserId { get; set; }

        [JsonProperty("appName")]
        public string AppName { get; set; }
    }
}
