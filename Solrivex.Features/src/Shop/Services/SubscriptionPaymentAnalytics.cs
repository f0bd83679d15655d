/*
 * Builds subscription purchase analytics on top of PaymentOptionPaymentAnalytics. It supplies a
 * subscription event name and prefix, turns each tracked status into one client event, and leaves
 * the AppsFlyer and Facebook hooks empty. SubscriptionManager creates an instance in a using block
 * around each purchase call, so each instance covers only that one purchase.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Payments;
using Solrivex.Features.Shop.ClientEvents;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.Services
{
    public class SubscriptionPaymentAnalytics : PaymentOptionPaymentAnalytics
    {
        public SubscriptionPaymentAnalytics(PaymentOptionDTO option,
                                            ITransactionLifecycle transactionLifecycle,
                                            IAnalyticsService analyticsService,
                                            IFbLogger fbLogger)
            : base(option, transactionLifecycle, analyticsService, fbLogger)
        {
        }

        protected override string PurchaseEventName => SubscriptionClientEvents.SubscriptionPurchaseEventName;

        /// <summary>
        /// Extra params read like "Subscription Type: X; Our product: (price id)", followed by the
        /// native product and the message when those are present.
        /// </summary>
        protected override void TrackEvent(PurchaseValue status, IProduct product, string message,
                                           long? txId = default(long?))
        {
            // Option is cast to PaymentOptionDTO to read the subscription_type extra param. When
            // that param is missing, "unknown_type" is used as the subfeature. The same lookup
            // runs again for the text below, so the subfeature and the text always name the same
            // type.
            var clientEvent = new FluentClientEvent(SubscriptionClientEvents.SubscriptionEventType,
                                                    SubscriptionClientEvents.SubscriptionPurchaseEventName)
                .WithEventValue(status.GetDescription())
                .WithInitiator(SubscriptionClientEvents.Initiator.GetDescription())
                .WithFeatureId(Option.Id.ToString())
                .WithSubfeature(((PaymentOptionDTO)Option).TryGetExtraParam("subscription_type", "unknown_type"));

            // The default null leaves the transaction id off the event, and a value is attached as
            // its string form.
            if (txId.HasValue)
            {
                clientEvent = clientEvent.WithTransactionId(txId.ToString());
            }

            // For example, type "gold", price 4.99 and provider id "p1" produce "Subscription
            // Type: gold; Our product: (4.99 p1)". Price and id are separated by a space, while
            // the native product part below uses commas.
            var sInfo = string.Format(
                "Subscription Type: {0}; Our product: ({1} {2})",
                ((PaymentOptionDTO)Option).TryGetExtraParam("subscription_type", "unknown_type"),
                Option.Price,
                Option.ProviderProductId);

            if (product != null)
            {
                sInfo += string.Format("; Native product: ({0}, {1}, {2})",
                                       product.ProductId,
                                       product.LocalCurrencyCode,
                                       product.LocalCurrencyAmount);
            }

            if (message != null)
            {
                sInfo += "; " + message;
            }

            // All the details go into one additional-params string, built up in a fixed order.
            clientEvent = clientEvent.WithAdditionalParams(sInfo);

            // Each TrackEvent call sends exactly one event.
            AnalyticsService.TrackEvent(clientEvent);
        }

        /// <summary>
        /// These overrides are empty, so subscription purchases send no AppsFlyer or Facebook
        /// purchase events.
        /// </summary>
        protected override void TrackAppsflyerEvents(FinishedPurchaseDTO purchase)
        {
        }

        protected override string Prefix => "SUBSCRIPTION_";

        protected override void TrackFbPurchaseCanceled(TransactionStatus status)
        {
        }

        protected override void TrackFbPurchase()
        {
        }
    }
}
