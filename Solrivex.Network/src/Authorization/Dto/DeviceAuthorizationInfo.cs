/*
 * Device and app description, sent as DeviceInfo in AuthorizeRequest. Every field is a string or a
 * nullable value, so any item the client leaves unfilled stays null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class DeviceAuthorizationInfo
    {
        [JsonProperty("advertiserId")]
        public string AdvertiserId;

        [JsonProperty("androidId")]
        public string AndroidId;

        /// <summary>
        /// AppVersion and AppVersionInteger are independent fields, and nothing here keeps them
        /// consistent, so callers set both.
        /// </summary>
        [JsonProperty("appVersion")]
        public string AppVersion;
        [JsonProperty("appVersionInteger")]
        public int? AppVersionInteger;
        /// <summary>
        /// Nullable booleans such as this one and Incognito tell an unset value apart from false.
        /// </summary>
        [JsonProperty("authenticatedToMSStore")]
        public bool? AuthenticatedToMSStore;
        [JsonProperty("browser")]
        public string Browser;
        /// <summary>
        /// AuthorizeByKeyRequest uses the same clientDeviceId name, so both requests carry the id
        /// under one key.
        /// </summary>
        [JsonProperty("clientDeviceId")]
        public string ClientDeviceId;
        [JsonProperty("device")]
        public string Device;
        [JsonProperty("email")]
        public string Email;
        /// <summary>
        /// Nullable, so a device without an assigned id stays null rather than 0.
        /// </summary>
        [JsonProperty("id")]
        public long? Id;
        [JsonProperty("imei")]
        public string Imei;
        [JsonProperty("incognito")]
        public bool? Incognito;
        [JsonProperty("ipAddress")]
        public string IpAddress;
        [JsonProperty("ipCity")]
        public string IpCity;
        [JsonProperty("ipCountry")]
        public string IpCountry;
        [JsonProperty("locale")]
        public string Locale;
        [JsonProperty("macAddress")]
        public string MacAddress;
        [JsonProperty("os")]
        public string Os;
        [JsonProperty("osVersion")]
        public string OsVersion;
        [JsonProperty("password")]
        public string Password;
        [JsonProperty("platform")]
        public string Platform;
        [JsonProperty("region")]
        public string Region;
        [JsonProperty("renderTechnology")]
        public string RenderTechnology;
        [JsonProperty("resolution")]
        public string Resolution;
        [JsonProperty("serialNumber")]
        public string SerialNumber;
        [JsonProperty("spiralToken")]
        public string SpiralToken;
        [JsonProperty("type")]
        public string Type;
        /// <summary>
        /// Separate from the AdProviderUniqueDeviceId found in AuxAttributionInfo and
        /// InstallationParams.
        /// </summary>
        [JsonProperty("uniqueDeviceId")]
        public string UniqueDeviceId;
        [JsonProperty("userCountry")]
        public string UserCountry;
        [JsonProperty("vendorId")]
        public string VendorId;
    }
}
