/*
 * Pairs a name string with one personal offer; PersonalOfferResponse lists these under
 * "typedPersonalOffers".
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class NamedPersonalOffersDTO
    {
        [JsonProperty("name")]
        public string Name;
        [JsonProperty("personalOffer")]
        public PersonalOfferDTO PersonalOffer;
    }
}
