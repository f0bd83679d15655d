/*
 * Background image string for a personal offer at one resolution.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PersonalOfferImageDTO
    {
        [JsonProperty("backgroundImage")]
        public string BackgroundImage;
        [JsonProperty("resolution")]
        public string Resolution;
    }
}
