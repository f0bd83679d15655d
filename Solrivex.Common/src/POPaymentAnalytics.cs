/*
 * Adds personal-offer tracking on top of the PaymentAnalytics purchase lifecycle. Each overridden
 * hook calls its base version first. Then, for the statuses it handles, it sends a POPurchaseEvent
 * built by TrackEvent from the offer, the product details, an error text and a transaction id when
 * one is known. Successful finishes and every non-successful native transaction are also reported
 * to the Facebook logger with the payment option price in USD, the "personal_offer" tag and the
 * offer id.
 */
namespace Solrivex.Common
{
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Network.Api.Payment.Dto;

    using PersonalOffer = Solrivex.Network.Api.Payment.Dto.PersonalOffer;

    public class POPaymentAnalytics : PaymentAnalytics
    {
        private readonly PersonalOffer _offer;

        public POPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PersonalOffer offer, IAnalyticsService analyticsService, Facebook.Common.IFbLogger fbLogger)
            : base(transactionLifecycle, analyticsService, offer.PaymentOption, fbLogger)
        {
            _offer = offer;
        }

        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchase purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);

            if (status == TransactionStatus.Failed)
            {
                // When purchase is null, the null-conditional yields a null transaction id, which
                // POPurchaseEvent sends as an empty string.
                TrackEvent(POPurchaseValue.Failed, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(POPurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // Only a Success status reaches the Facebook purchase log; any other status at
                // this stage logs nothing to Facebook.
                FbLogger.LogPurchase(PaymentOption.Price, "USD", "personal_offer", _offer.Id.ToString());
            }
        }

        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransaction tx)
        {
            base.NativeTransactionReceived(status, product, tx);

            if (status == TransactionStatus.Failed)
            {
                // Here tx is dereferenced directly, so this hook relies on a non-null transaction
                // for Failed and Canceled statuses.
                TrackEvent(POPurchaseValue.Failed, product, "Can't start native transaction", tx.TransactionId);
            }
            else if (status == TransactionStatus.Canceled)
            {
                TrackEvent(POPurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
            }

            // Every status other than Success is logged to Facebook as canceled, including Failed
            // and any status without its own branch above. The enum name becomes the reason text.
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(PaymentOption.Price, "USD", "personal_offer", _offer.Id.ToString(), status.ToString());
            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransaction tx)
        {
            base.ServerTransactionReceived(status, product, tx);

            if (status == TransactionStatus.Failed)
            {
                // Server-side failures carry no transaction id.
                TrackEvent(POPurchaseValue.Failed, product, "Can't start serever transaction");
            }
        }

        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);

            if (status == TransactionStatus.Failed)
            {
                TrackEvent(POPurchaseValue.Failed, product, "Can't get product");
            }
        }

        protected override void StartPurchase()
        {
            base.StartPurchase();

            // No product is known yet, so the event holds only the provider product id.
            TrackEvent(POPurchaseValue.Started, null);
        }

        private void TrackEvent(POPurchaseValue status, IProduct product, string message = null, long? txId = null)
        {
            // The initiator is read from TrackEventUtil.POInitiator, not passed in by the caller.
            var evt = new POPurchaseEvent(status, TrackEventUtil.POInitiator, _offer);

            // Additional starts as the provider product id. When a product is present, the next
            // WithParams replaces it with end value, product id, local currency code and local
            // amount, and an error message is then appended to whichever text remains.
            evt = evt.WithParams(PaymentOption.ProviderProductId);
            if (product != null)
            {
                evt = evt.WithParams(PaymentOption.EndValue, product.ProductId, product.LocalCurrencyCode, product.LocalCurrencyAmount);
            }

            if (message != null)
            {
                evt = evt.WithErrorMessage(message);
            }

            evt = evt.WithTransactionId(txId);

            AnalyticsService.TrackEvent(evt);
        }

        /// <summary>
        /// Overrides the base class's Prefix with "PO_".
        /// </summary>
        protected override string Prefix
        {
            get
            {
                return "PO_";
            }
        }
    }
}
