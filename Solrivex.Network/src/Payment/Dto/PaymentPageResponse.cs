/*
 * Page reply that can carry a single page under "paymentPage", a list under "paymentPages", or
 * both.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PaymentPageResponse
    {
        [JsonProperty("paymentPage")]
        public PaymentPageDTO PaymentPage;
        [JsonProperty("paymentPages")]
        public List<PaymentPageDTO> PaymentPages;
    }
}
