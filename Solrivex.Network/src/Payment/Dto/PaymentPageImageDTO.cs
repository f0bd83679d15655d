/*
 * Image set for a payment page at one resolution: a background image and a selector image, both as
 * strings.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PaymentPageImageDTO
    {
        [JsonProperty("backgroundImage")]
        public string BackgroundImage;
        [JsonProperty("resolution")]
        public string Resolution;
        [JsonProperty("selectorImage")]
        public string SelectorImage;
    }
}
