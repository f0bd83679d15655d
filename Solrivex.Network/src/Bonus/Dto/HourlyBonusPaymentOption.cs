/*
 * Wraps a PaymentOption with a source string, both read from JSON, and either may be null when its
 * key is absent.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyBonusPaymentOption
    {
        [JsonProperty(PropertyName = "source")]
        public string Source;
        [JsonProperty(PropertyName = "paymentOption")]
        public Solrivex.Network.Api.Bonus.Dto.PaymentOption PaymentOption;
    }
}
