/*
 * Gathers the parts of a slot authorize request into one object that Newtonsoft.Json maps to the
 * keys in its JsonProperty attributes, with the device, social and attribution data as nested
 * objects.
 */
namespace Solrivex.Network.Api.Authorization.Dto
{
    using Newtonsoft.Json;

    public class LightWeightSlotAuthorizeRequest
    {
        [JsonProperty("auxAttributionInfo")]
        public AuxAttributionInfo AuxAttributionInfo;

        [JsonProperty("deviceInfo")]
        public DeviceAuthorizationInfo DeviceInfo;

        [JsonProperty("key")]
        public string Key;

        [JsonProperty("selectedUser")]
        public string SelectedUser;
        [JsonProperty("socialInfo")]
        public SocialAuthorizationInfo SocialInfo;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
