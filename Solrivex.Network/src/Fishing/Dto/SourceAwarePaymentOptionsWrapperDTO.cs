/*
 * Maps a list of payment options together with a source string, both read from JSON.
 * FishingStateDTO holds one as PaymentOptionsWrapper.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class SourceAwarePaymentOptionsWrapperDTO
    {
        [Newtonsoft.Json.JsonProperty("paymentOptions")]
        public List<PaymentOptionDTO> PaymentOptions;
        [Newtonsoft.Json.JsonProperty("source")]
        public string Source;
    }
}
