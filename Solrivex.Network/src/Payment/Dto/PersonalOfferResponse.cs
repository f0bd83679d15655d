/*
 * Personal offer reply: a plain list, a name-tagged list, and a validation result given as one
 * offer plus a nullable pass flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PersonalOfferResponse
    {
        [JsonProperty("personalOffers")]
        public List<PersonalOfferDTO> PersonalOffers;
        [JsonProperty("typedPersonalOffers")]
        public List<NamedPersonalOffersDTO> TypedPersonalOffers;
        [JsonProperty("validatedOffer")]
        public PersonalOfferDTO ValidatedOffer;
        [JsonProperty("validationPassed")]
        public bool? ValidationPassed;
    }
}
