/*
 * Bundles a headline piggy bank's state and its promotions with two payment option wrappers. One
 * wrapper is named as the no-promo variant.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.DTO
{
    public class HeadlinePiggyBankInfoDTO
    {
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
        public List<HeadlinePiggyBankPromotionDTO> Promotions;
        public HeadlinePiggyBankStateDTO State;
    }
}
