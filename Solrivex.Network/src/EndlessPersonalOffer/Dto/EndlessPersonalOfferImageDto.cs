/*
 * Pairs a background image string with a resolution string; the offer state keeps a list of these.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.EndlessPersonalOffer.Dto
{
    public class EndlessPersonalOfferImageDto
    {
        [JsonProperty(PropertyName = "backgroundImage")]
        public string BackgroundImage;
        [JsonProperty(PropertyName = "resolution")] 
        public string Resolution;
    }
}
