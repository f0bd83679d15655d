/*
 * Sends hourly bonus purchase statuses as client events by overriding the payment analytics base
 * class. Each TrackEvent call builds one hourly_bonus_purchase event tagged with the option id,
 * the status description and, when given, the transaction id.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.Shop.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HourlyBonus.Services
{
    public class HourlyBonusPaymentAnalytics : PaymentOptionPaymentAnalytics
    {
        public HourlyBonusPaymentAnalytics(PaymentOptionBase option, ITransactionLifecycle transactionLifecycle, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(option, transactionLifecycle, analyticsService, fbLogger)
        {
        }

        protected override string PurchaseEventName => Option.Type;

        protected override void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
        {
            var trackEvent = new FluentClientEvent("hourly_bonus", "hourly_bonus_purchase")
                .WithEventValue(status.GetDescription())
                .WithFeatureId(Option.Id.ToString());

            if (txId != null)
            {
                trackEvent = trackEvent.WithTransactionId(txId.Value.ToString());
            }

            // The additional params always start with the option's price and provider product id.
            // The native store product's id, currency and amount are appended when a product is
            // given, and the message when it is not null, each joined with "; ".
            var additionalParams = $"Our product: ({Option.Price} {Option.ProviderProductId})";

            if (product != null)
            {
                additionalParams += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }

            if (message != null)
            {
                additionalParams += $"; {message}";
            }

            trackEvent = trackEvent.WithAdditionalParams(additionalParams);

            AnalyticsService.TrackEvent(trackEvent);
        }

        protected override string Prefix => "HOURLY_";
    }
}
