/*
 * Reads a piggy bank's promotion list. GetActivePromotion looks only at the first entry and
 * returns it unless its type string maps to PiggyPromotion.None. PromotionTypeEnum maps a
 * promotion's description string to the enum and gives None for a null promotion.
 */
using System.Linq;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PiggyBank.Services
{
    public static class PiggyBankExtensions
    {
        public static PiggyBankPromotionDTO GetActivePromotion(this PiggyBankInfoDTO piggyBank)
        {
            var promotion = piggyBank?.Promotions?.FirstOrDefault();
            if (promotion != null && promotion.PromotionType.GetValueFromDescription<PiggyPromotion>() != PiggyPromotion.None)
            {
                return promotion;
            }

            return null;
        }

        public static PiggyPromotion PromotionTypeEnum(this PiggyBankPromotionDTO promotion)
        {
            if (promotion == null)
            {
                return PiggyPromotion.None;
            }

            return promotion.PromotionType.GetValueFromDescription<PiggyPromotion>();
        }
    }
}
