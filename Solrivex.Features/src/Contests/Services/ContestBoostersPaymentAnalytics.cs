/*
 * Sends analytics for purchases of one contest booster payment option. Each override first calls
 * the PaymentAnalyticsBase hook it replaces, then sends a "contest"/"booster_purchase" client
 * event for start, store-login-needed, failure, cancellation or completion. The Facebook logger
 * records a purchase on success and a canceled purchase for any native transaction that did not
 * succeed. Price and provider product id for the base class come from the same booster DTO.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Facebook.Common;

namespace Solrivex.Features.Contests.Services
{
    public class ContestBoostersPaymentAnalytics : PaymentAnalyticsBase
    {
        /// <summary>
        /// The payment option being bought; its Id, EndValue, Price and ProviderProductId appear in
        /// every event.
        /// </summary>
        private readonly PaymentOptionDTO _booster;

        public ContestBoostersPaymentAnalytics(
            ITransactionLifecycle transactionLifecycle,
            PaymentOptionDTO booster,
            IAnalyticsService analyticsService,
            IFbLogger fbLogger
        )
            : base(transactionLifecycle, analyticsService, fbLogger)
        {
            _booster = booster;
        }

        /// <summary>
        /// Only Failed and Success produce events here; other statuses reach only the base class.
        /// When purchase is null, the event is sent without a transaction id.
        /// </summary>
        protected override void FinishPurchase(
            TransactionStatus status,
            IProduct product,
            IPaymentTransaction transaction,
            FinishedPurchaseDTO purchase
        )
        {
            base.FinishPurchase(status, product, transaction, purchase);

            if (status == TransactionStatus.Failed)
            {
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // Logged in USD with the booster's own price and id, not the store's local
                // currency amount.
                FbLogger.LogPurchase(GetPrice(), "USD", "booster_purchase", _booster.Id.ToString());
            }
        }

        protected override string GetProviderProductId()
        {
            return _booster.ProviderProductId;
        }

        protected override double GetPrice()
        {
            return _booster.Price;
        }

        /// <summary>
        /// Failed and Canceled get distinct event messages. Any non-success status, including ones
        /// with no event, is logged to Facebook as canceled with the status name.
        /// </summary>
        protected override void NativeTransactionReceived(
            TransactionStatus status,
            IProduct product,
            PurchaseTransactionDTO tx
        )
        {
            base.NativeTransactionReceived(status, product, tx);
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "booster_purchase", _booster.Id.ToString(), status.ToString());
            }
        }

        /// <summary>
        /// Only Failed is reported, and without a transaction id.
        /// </summary>
        protected override void ServerTransactionReceived(
            TransactionStatus status,
            IProduct product,
            PurchaseTransactionDTO tx
        )
        {
            base.ServerTransactionReceived(status, product, tx);
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
        }

        /// <summary>
        /// Only Failed is reported. The native product details are included when product is
        /// non-null.
        /// </summary>
        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't get product");
        }

        protected override void OnAbsentPaymentAccount()
        {
            base.OnAbsentPaymentAccount();
            // No product is passed, so the message omits the native product part.
            TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
        }

        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            TrackEvent(PurchaseValue.NotAuthenticatedToStore, null, null);
        }

        protected override void StartPurchase()
        {
            base.StartPurchase();
            TrackEvent(PurchaseValue.Started, null, null);
        }

        /// <summary>
        /// Feature id is the booster id and subfeature is its EndValue. The transaction id is added
        /// only when one is given. The message joins fields with "; ", for example "Booster count:
        /// 3; Our product: (price id)", then the native product if known, then the reason.
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
        {
            var e = new FluentClientEvent("contest", "booster_purchase")
                .WithEventValue(status.GetDescription())
                .WithInitiator("booster_purchase_click")
                .WithFeatureId(_booster.Id.ToString())
                .WithSubfeature(_booster.EndValue.ToString());
            if (txId != null)
            {
                e = e.WithTransactionId(txId.ToString());
            }

            var eventMessage = $"Booster count: {_booster.EndValue}; Our product: ({_booster.Price} {_booster.ProviderProductId})";
            if (product != null)
            {
                eventMessage += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }
            if (message != null)
            {
                eventMessage += $"; {message}";
            }
            e = e.WithAdditionalParams(eventMessage);
            AnalyticsService.TrackEvent(e, false, false);
        }

        protected override string Prefix
        {
            get
            {
                return "CONTEST_BOOST_";
            }
        }
    }
}
