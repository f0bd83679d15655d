/*
 * Compares an old and a new UserTierInfoResponse to decide whether the tier, the current tier's
 * benefits or the promotions changed. Each public check returns false when either response is
 * null, so a first load never counts as a change. The list checks share CollectionChanged, which
 * compares items pairwise by position using the equality function it is given.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.Services
{
    public static class VipHelpers
    {
        /// <summary>
        /// Two null lists count as unchanged and exactly one null counts as changed. Different
        /// counts also mean changed. Otherwise items are compared in order, so the same items in a
        /// different order count as changed.
        /// </summary>
        private static bool CollectionChanged<T>(List<T> list1, List<T> list2, Func<T, T, bool> equalityComparer)
        {
            if (list1 == null && list2 == null)
            {
                return false;
            }
            
            if (list1 == null || list2 == null)
            {
                return true;
            }

            if (list1.Count != list2.Count)
            {
                return true;
            }

            for (int i = 0; i < list1.Count; i++)
            {
                if (!equalityComparer(list1[i], list2[i]))
                {
                    return true;
                }
            }

            return false;
        }
        
        public static bool PromotionsChanged(UserTierInfoResponse oldTierInfo, UserTierInfoResponse tierInfo)
        {
            if (oldTierInfo == null || tierInfo == null)
            {
                return false;
            }

            return CollectionChanged(oldTierInfo.Promotions, tierInfo.Promotions, PromotionsEqual);
        }

        /// <summary>
        /// Type must match first. Params then go through CollectionChanged, so null Params on both
        /// sides are equal, while null on only one side counts as different.
        /// </summary>
        private static bool PromotionsEqual(VipPromotionDTO oldPromotion, VipPromotionDTO promotion)
        {
            if (oldPromotion.Type != promotion.Type)
            {
                return false;
            }

            return !CollectionChanged(oldPromotion.Params, promotion.Params, PromotionParamsEqual);
        }

        private static bool PromotionParamsEqual(KeyValueActionParam_String oldPar, KeyValueActionParam_String par)
        {
            return oldPar.Key == par.Key && oldPar.Value == par.Value;
        }

        /// <summary>
        /// Compares only the Tier field of each response's current tier points.
        /// </summary>
        public static bool TierChanged(UserTierInfoResponse oldTierInfo, UserTierInfoResponse tierInfo)
        {
            if (oldTierInfo == null || tierInfo == null)
            {
                return false;
            }

            if (oldTierInfo.CurrentTierPoints.Tier != tierInfo.CurrentTierPoints.Tier)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Each response indexes its own TiersBenefits by its own current Order minus one. For
        /// example, Order 3 reads TiersBenefits[2]. After a tier move, this compares the old tier's
        /// benefits with the new tier's benefits.
        /// </summary>
        public static bool BenefitsChanged(UserTierInfoResponse oldTierInfo, UserTierInfoResponse tierInfo)
        {
            if (oldTierInfo == null || tierInfo == null)
            {
                return false;
            }
            
            TierBenefitsConfigDTO tier = oldTierInfo.TiersBenefits[oldTierInfo.CurrentTierPoints.TierIndex()];
            TierBenefitsConfigDTO tier2 = tierInfo.TiersBenefits[tierInfo.CurrentTierPoints.TierIndex()];

            return CollectionChanged(tier.Data, tier2.Data, BenefitsEqual);
        }

        /// <summary>
        /// Value is a nullable double compared with ==, so two null values count as equal.
        /// </summary>
        private static bool BenefitsEqual(KeyValueActionParam_Double oldBenefit, KeyValueActionParam_Double newBenefit)
        {
            return oldBenefit.Key == newBenefit.Key && oldBenefit.Value == newBenefit.Value;
        }
    }
}
