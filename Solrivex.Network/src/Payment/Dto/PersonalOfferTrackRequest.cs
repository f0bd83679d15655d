/*
 * Request body for tracking a personal offer, naming it by id and by a typed-offer string, with a
 * trigger type and a time zone id.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class PersonalOfferTrackRequest : BaseRequest
    {
        /// <summary>
        /// Nullable, unlike PersonalOfferDTO.Id, so the id can be left out of the request.
        /// </summary>
        [JsonProperty("id")]
        public int? Id;
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
        [JsonProperty("triggerType")]
        public string TriggerType;
        [JsonProperty("typedPersonalOffer")]
        public string TypedPersonalOffer;
    }
}
