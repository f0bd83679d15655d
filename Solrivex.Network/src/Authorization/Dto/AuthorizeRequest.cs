/*
 * Full authorization request body that combines device, social, installation and attribution data
 * with key and jwt values. It does not derive from BaseRequest, and SlotAuthorizeRequest extends
 * it with two more fields.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class AuthorizeRequest
    {
        [JsonProperty("advAttributionInfoList")]
        public List<AdvertisementProviderTrackableDataInfo> AdvAttributionInfoList;

        [JsonProperty("auxAttributionInfo")]
        public AuxAttributionInfo AuxAttributionInfo;

        [JsonProperty("deviceInfo")]
        public DeviceAuthorizationInfo DeviceInfo;

        [JsonProperty("installationParams")]
        public InstallationParams InstallationParams;

        [JsonProperty("jwt")]
        public string Jwt;

        [JsonProperty("key")]
        public string Key;

        [JsonProperty("selectedUser")]
        public string SelectedUser;

        [JsonProperty("socialInfo")]
        public SocialAuthorizationInfo SocialInfo;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

        /// <summary>
        /// Nullable, so the caller can leave tracking unset instead of forcing false.
        /// </summary>
        [JsonProperty("track")]
        public bool? Track;
    }
}
