/*
 * Adds personal-offer analytics on top of the purchase hooks of the generic PaymentAnalytics. Each
 * override first runs the base behaviour, then, depending on the transaction status, sends a
 * POPurchaseEvent built by TrackEvent from the offer, the trigger and the base class's payment
 * option. Finished purchases and non-successful native transactions are also logged through
 * FbLogger as a purchase or a cancellation. The offer and trigger are fixed per instance and
 * appear in every event it sends.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Facebook.Common;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
    public class POPaymentAnalytics: PaymentAnalytics
    {
        private readonly PersonalOfferDTO _offer;
        /// <summary>
        /// Trigger text copied into every event as the initiator id.
        /// </summary>
        private readonly string _trigger;

        public POPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PersonalOfferDTO offer, string trigger, PaymentOptionDTO paymentOption, IAnalyticsService analyticsService
        , IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, paymentOption, fbLogger)
        {
            _offer = offer;
            _trigger = trigger;
        }

        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);
            // Only Failed and Success produce an event here; other statuses get just the base
            // behaviour. A null purchase makes the transaction id passed on null.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // The price is reported as "USD" with the offer id as content id, whatever the
                // product's local currency.
                FbLogger.LogPurchase(PaymentOption.Price, "USD", "personal_offer", _offer.Id.ToString());
            }
        }

        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            // Failed and Canceled get distinct messages; Success sends no PO event from this hook.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);

            // Every non-success status, not only Failed and Canceled, is logged as a cancellation
            // with the status name as the reason.
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(PaymentOption.Price, "USD", "personal_offer",
                    _offer.Id.ToString(), status.ToString());

            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            // Server-transaction and product hooks report only failures and pass no transaction
            // id.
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
            // product is null, so TrackEvent keeps the payment-option-only Additional text and
            // appends the message.
            TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
        }

        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            // A store login being required is counted as a cancellation, without a message.
            TrackEvent(PurchaseValue.Canceled, null);
        }

        protected override void StartPurchase()
        {
            base.StartPurchase();
            TrackEvent(PurchaseValue.Started, null);
        }

        /// <summary>
        /// Builds the event in steps. WithParams(PaymentOption) always sets Additional. When a
        /// product is given, the four-argument overload replaces that text with the store product
        /// id, currency code and amount. An error message is then appended with no separator, so
        /// "..., 4.99" plus "User canceled" becomes "..., 4.99User canceled". The transaction id is
        /// set last and may stay null.
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message = null, long? txId = null)
        {
            var evt = new POPurchaseEvent(status, PersonalOfferContext.POInitiator, _trigger, _offer, PaymentOption);

            evt = evt.WithParams(PaymentOption);
            if (product != null)
                evt = evt.WithParams(PaymentOption, product.ProductId, product.LocalCurrencyCode, product.LocalCurrencyAmount);
            if (message != null)
                evt = evt.WithErrorMessage(message);

            evt = evt.WithTransactionId(txId);
            AnalyticsService.TrackEvent(evt);
        }

        protected override string Prefix => "PO_";
    }
}
