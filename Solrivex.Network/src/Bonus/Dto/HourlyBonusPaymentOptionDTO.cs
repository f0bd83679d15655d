/*
 * Wraps a PaymentOptionDTO together with a source string for the hourly bonus.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyBonusPaymentOptionDTO
    {
        [JsonProperty("paymentOption")]
        public PaymentOptionDTO PaymentOption;

        [JsonProperty("source")]
        public string Source;

    }

}
