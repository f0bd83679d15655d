/*
 * Request body for push registration, adding "deviceToken" to BaseRequest's fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Push.Dto
{
    public class RegisterForPushNotificationsRequest: BaseRequest
    {
        [JsonProperty("deviceToken")]
        public string DeviceToken;
    }
}
