/*
 * Payment analytics for Plinko ball purchases. It passes three fixed Plinko strings, followed by
 * the payment option, transaction lifecycle, analytics service and logger, to the simple
 * payment-option analytics base. All behaviour comes from that base class.
 */
using Facebook.Common;

using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Plinko.Services
{
    public class PlinkoPaymentAnalytics : SimplePaymentOptionPaymentAnalytics
    {
        public PlinkoPaymentAnalytics(
            PaymentOptionBase option,
            ITransactionLifecycle transactionLifecycle,
            IAnalyticsService analyticsService,
            IFbLogger fbLogger) : base("plinko", "plinko_ball_purchase", "PLINKO_", option, transactionLifecycle, analyticsService, fbLogger)
        {
        }
    }
}
