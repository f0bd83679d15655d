/*
 * Adds payment-page tracking on top of the base payment analytics. Each overridden lifecycle step
 * first runs its base handler, then sends a PP purchase event through the private TrackEvent for
 * failures and milestones. Successful purchases and non-successful native transactions are also
 * reported to FbLogger with the option price, a fixed "USD" currency and the page id. The Prefix
 * override replaces the base prefix with "PP_".
 */
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common 
{
    /// <summary>
    /// Payment page analytics: sends the base prefixed events and also a detailed page event for
    /// each step.
    /// </summary>
    public class PPPaymentAnalytics : PaymentAnalytics
    {
        /// <summary>
        /// Read only for PaymentPage.Id in the FbLogger calls, so it must be non-null whenever
        /// those branches run.
        /// </summary>
        private readonly PaymentPageResponse _paymentPage;

        public PPPaymentAnalytics(ITransactionLifecycle transactionLifecycle, 
            PaymentOptionDTO paymentOption, 
            PaymentPageResponse paymentPage,
            IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, paymentOption, fbLogger)
        {
            _paymentPage = paymentPage;
        }

        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            // Base events go first, so both kinds are sent for the same status.
            base.FinishPurchase(status, product, transaction, purchase);
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            else if (status == TransactionStatus.Success)
            {
                // A null purchase gives a null transaction id, but a non-null purchase must carry
                // a non-null PurchaseTransaction.
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // The currency is always "USD" here, whatever local currency the product has.
                FbLogger.LogPurchase(PaymentOption.Price,"USD","payment_page",_paymentPage.PaymentPage.Id.ToString());
            }
        }

        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            // Failed and Canceled each send their own page event; a status that is neither
            // success, failure nor cancel sends no page event and is only logged to FbLogger
            // below.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
            // Any outcome other than success, including cancel, is logged as a canceled purchase.
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(PaymentOption.Price, "USD", "payment_page", _paymentPage.PaymentPage.Id.ToString(),status.ToString());
            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            // Only failures are tracked at this step, and no transaction id is passed, so the
            // event goes out with a null one.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
        }

        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't get product");
        }

        protected override void OnAbsentPaymentAccount()
        {
            base.OnAbsentPaymentAccount();
            // No product is known at this point, so the event carries only the option and the
            // provider product id.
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
        /// Builds the page event with the initiator and page id from TrackEventUtil; product
        /// details are added only when a product is known.
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
        {
            // Every event starts with the provider product id; each builder call returns the
            // event, so its result is assigned back to ev.
            var ev = new PPPurchaseEvent(status, TrackEventUtil.PPInitiator, TrackEventUtil.PaymentPageId, PaymentOption.Id.ToString(), "")
                .WithParams(GetProviderProductId());
            if (product != null)
                ev = ev.WithParams(product.ProductId, product.LocalCurrencyCode, product.LocalCurrencyAmount);
            if (message != null)
                ev = ev.WithErrorMessage(message);
            ev = ev.WithInAppId(TrackEventUtil.PPInitiatorId);
            // Steps that pass no txId leave it null.
            ev = ev.WithTransactionId(txId);
            AnalyticsService.TrackEvent(ev, false, false);
        }

        protected override string Prefix
        {
            get { return "PP_"; }
        } 
    }
}
