/*
 * Host-related custom parameters of a personal offer: a default host name and two optional flags
 * that read null when omitted.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PersonalOfferCustomParamsDto
    {
        [JsonProperty("defaultHostName")]
        public string DefaultHostName;
        [JsonProperty("useHost")]
        public bool? UseHost;
        [JsonProperty("usePersonalHost")]
        public bool? UsePersonalHost;
    }
}
