/*
 * Extension methods that find entries in payment-page and subscription responses by comparing each
 * entry's type string with the description text of an enum value. A null response or a null
 * collection gives null, false or DateTime.MinValue, so callers can pass a response before it has
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop
{
    public static class ShopExtensions
    {
        /// <summary>
        /// Returns the first page whose Type equals the description of the given type, or null if
        /// none matches.
        /// </summary>
        public static PaymentPageDTO GetPaymentPageByType(this PaymentPageResponse ppResponse, PpType type)
        {
            if (ppResponse == null || ppResponse.PaymentPages == null)
                return null;

            foreach (PaymentPageDTO pp in ppResponse.PaymentPages)
            {
                // A page matches by its type's description text.
                if (pp.Type == type.GetDescription())
                    return pp;
            }

            return null;
        }

        public static SubscriptionBenefitConfigEntryDTO GetBenefits(this SubscriptionInfoResponse response, SubscriptionType type)
        {
            if (response == null || response.BenefitConfig == null || response.BenefitConfig.Configs == null)
                return null;

            // When several configs share a type, the first one in list order wins.
            return response.BenefitConfig.Configs.FirstOrDefault(config => config.Type == type.GetDescription());
        }

        /// <summary>
        /// The config must not be null, because its Benefits are read before the lookup; key and
        /// default are passed on in the order TryGetParam expects.
        /// </summary>
        public static T TryGetBenefit<T>(this SubscriptionBenefitConfigEntryDTO config, string key, T def)
        {
            return PaymentOptionExtensions.TryGetParam<T>(key, def, config.Benefits);
        }

        public static bool SubscriptionPurchased(this SubscriptionInfoResponse response, SubscriptionType type)
        {
            if (response == null || response.Subscriptions == null)
                return false;
            
            // Only subscriptions with status "completed" count, so a matching subscription in any
            // other status gives false.
            return response.Subscriptions.Any(s => s.Status == "completed" && s.Type == type.GetDescription());
        }

        public static bool SubscriptionWillBeNext(this SubscriptionInfoResponse response, SubscriptionType type)
        {
            if (response == null || response.Subscriptions == null)
                return false;

            // This matches on NextType, the type queued to follow, rather than on the current
            // Type.
            return response.Subscriptions.Any(s => s.Status == "completed" && s.NextType == type.GetDescription());
        }

        public static DateTime GetNextSubscriptionDate(this SubscriptionInfoResponse response, SubscriptionType type)
        {
            if (response == null || response.Subscriptions == null)
                return DateTime.MinValue;

            var subscriprion = response.Subscriptions.FirstOrDefault(s => s.Status == "completed" && s.NextType == type.GetDescription());

            // With no completed match the result is DateTime.MinValue. A match with no PeriodEndAt
            // is converted from the nullable's default value instead of being skipped.
            return subscriprion != null ? subscriprion.PeriodEndAt.GetValueOrDefault().FromEpochTime().ToLocalTime() : DateTime.MinValue;
        }
    }
}
