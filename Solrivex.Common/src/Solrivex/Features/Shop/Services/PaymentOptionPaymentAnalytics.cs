/*
 * Purchase analytics tied to one payment option. Each purchase-step override first calls the
 * PaymentAnalyticsBase hook, then reports the outcome through the subclass's TrackEvent. The price
 * and the provider product id come from the option. Facebook events use that price, the subclass's
 * PurchaseEventName and the option id. A successful finish logs a Facebook purchase, while any
 * non-success native transaction logs a Facebook cancellation.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Shop.Services
{
    public abstract class PaymentOptionPaymentAnalytics : PaymentAnalyticsBase
    {
        /// <summary>
        /// Supplies the price, the provider product id and the Facebook content id, and is set once
        /// by the constructor.
        /// </summary>
        protected PaymentOptionBase Option;
        public PaymentOptionPaymentAnalytics(PaymentOptionBase option, 
            ITransactionLifecycle transactionLifecycle, IAnalyticsService analyticsService, IFbLogger fbLogger)
            : base(transactionLifecycle, analyticsService, fbLogger)
        {
            Option = option;
        }
        
        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);
            if (status == TransactionStatus.Failed)
            {
                // When purchase is null, the transaction id passed is null.
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else 
            if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // Only a successful finish reports a Facebook purchase, and statuses other than
                // Failed and Success track nothing here.
                TrackFbPurchase();
            }
        }

        protected abstract string PurchaseEventName { get; }

        protected virtual void TrackFbPurchase()
        {
            // The currency is fixed to USD, whatever the option is.
            FbLogger.LogPurchase(GetPrice(), "USD", PurchaseEventName, Option.Id.ToString());
        }
        protected virtual void TrackFbPurchaseCanceled(TransactionStatus status)
        {
            FbLogger.LogPurchaseCanceled(GetPrice(), "USD", PurchaseEventName, Option.Id.ToString(), status.ToString());
        }

        /// <summary>
        /// Subclasses decide how each step is recorded, and product is null for the account,
        /// store-login and start steps.
        /// </summary>
        protected abstract void TrackEvent(PurchaseValue status, IProduct product, string message = null, long? txId = null);


        protected override string GetProviderProductId()
        {
            return Option.ProviderProductId;
        }

        protected override double GetPrice()
        {
            return Option.Price;
        }

        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
            // Any status other than Success logs a Facebook cancellation carrying the status name,
            // including statuses besides Failed and Canceled.
            if (status != TransactionStatus.Success)
            {
                TrackFbPurchaseCanceled(status);
            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            if (status == TransactionStatus.Failed)
            {
                // Unlike native failures, no transaction id is passed here.
                TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
            }
        }

        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);
            if (status == TransactionStatus.Failed)
            {
                TrackEvent(PurchaseValue.Fail, product, "Can't get product");
            }
        }

        protected override void OnAbsentPaymentAccount()
        {
            base.OnAbsentPaymentAccount();
            TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
        }

        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            TrackEvent(PurchaseValue.NotAuthenticatedToStore, null);
        }

        /// <summary>
        /// Started is tracked after the base step runs, with no product or transaction id.
        /// </summary>
        protected override void StartPurchase()
        {
            base.StartPurchase();
            TrackEvent(PurchaseValue.Started, null);
        }
    }
}
