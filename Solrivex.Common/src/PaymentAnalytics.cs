/*
 * A PaymentAnalyticsBase that takes its product id and price from the single PaymentOptionDTO
 * given at construction. Every event this instance tracks therefore names that option's provider
 * product id, and first-deposit checks use that option's price. Subclasses still have to supply
 * Prefix.
 */
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common 
{
    public abstract class PaymentAnalytics : PaymentAnalyticsBase
    {
        protected readonly PaymentOptionDTO PaymentOption;

        protected PaymentAnalytics(ITransactionLifecycle transactionLifecycle, IAnalyticsService analyticsService, PaymentOptionDTO paymentOption,IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, fbLogger)
        {
            PaymentOption = paymentOption;
        }

        protected override string GetProviderProductId()
        {
            return PaymentOption.ProviderProductId;
        }

        protected override double GetPrice()
        {
            return PaymentOption.Price;
        }
    }
}
