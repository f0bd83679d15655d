/*
 * Piggy bank offer: payment options with and without promotion, continuous purchase progress, a
 * list of promotions, a source string, and a PiggyBankStateDTO.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PiggyBankInfoDTO
    {
        [JsonProperty("paymentOption")]
        public PaymentOptionDTO PaymentOption;

        /// <summary>
        /// Kept beside PaymentOption so both the promoted and the unpromoted option are available.
        /// </summary>
        [JsonProperty("paymentOptionNoPromo")]
        public PaymentOptionDTO PaymentOptionNoPromo;

        [JsonProperty("piggyBankContinuousPurchase")]
        public PiggyBankContinuousPurchaseDTO PiggyBankContinuousPurchase;

        [JsonProperty("promotions")]
        public List<PiggyBankPromotionDTO> Promotions;

        [JsonProperty("source")]
        public string Source;

        [JsonProperty("state")]
        public PiggyBankStateDTO State;

    }

}
