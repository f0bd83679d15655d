/*
 * Request body for authorizing with a key. Unlike most requests here it does not derive from
 * BaseRequest, so it carries only the fields listed. It shares InstallationParams and
 * AuxAttributionInfo with AuthorizeRequest.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class AuthorizeByKeyRequest
    {
        [JsonProperty("appVersion")]
        public string AppVersion;

        [JsonProperty("auxAttributionInfo")]
        public AuxAttributionInfo AuxAttributionInfo;

        [JsonProperty("clientDeviceId")]
        public string ClientDeviceId;

        [JsonProperty("installationParams")]
        public InstallationParams InstallationParams;

        [JsonProperty("key")]
        public string Key;

        [JsonProperty("spiralToken")]
        public string SpiralToken;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
