/*
 * Bundles the piggy bank state, its promotions and two payment option wrappers of the same type,
 * read from separate JSON keys for the no-promo and regular options.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class HeadlinePiggyBankInfoDTO {
        [JsonProperty("paymentOptionNoPromoWrapper")] public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
        [JsonProperty("paymentOptionWrapper")] public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
        [JsonProperty("promotions")] public List<HeadlinePiggyBankPromotionDTO> Promotions;
        [JsonProperty("state")] public HeadlinePiggyBankStateDTO State;
    }
}
