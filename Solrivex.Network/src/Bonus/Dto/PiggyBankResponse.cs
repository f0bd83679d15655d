/*
 * Piggy bank reply holding its state from the common namespace, a source string, a payment option
 * and a list of promotions.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PiggyBankResponse
    {
        [JsonProperty(PropertyName = "promotions")]
        public List<Solrivex.Network.Api.Bonus.Dto.PiggyBankPromotion> Promotions;
        [JsonProperty(PropertyName = "source")]
        public string Source;
        [JsonProperty(PropertyName = "state")]
        public Solrivex.Network.Api.Common.Dto.PiggyBankState State;
        /// <summary>
        /// This uses the bonus-namespace PaymentOption, the same type used by the hourly bonus and
        /// by booster params.
        /// </summary>
        [JsonProperty(PropertyName = "paymentOption")]
        public Solrivex.Network.Api.Bonus.Dto.PaymentOption PaymentOption;
    }
}
