/*
 * Request body for personal offers, adding only a time zone id to BaseRequest.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PersonalOfferRequest : BaseRequest
    {
        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
