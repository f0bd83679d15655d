/*
 * Turns each purchase stage reported through PaymentAnalyticsBase into a "piggy_bank_purchase"
 * client event and, for success or cancellation, a Facebook purchase log. Each override calls the
 * base implementation first, then adds its own event, mostly only for failed or canceled statuses.
 * Price, provider product id and feature id all come from the payment option given at
 * construction. The initiator is read from IPiggyBankClientEvents each time an event is built, so
 * an initiator scope such as the one set in BreakPiggyBankAction is reflected only for events sent
 * while that scope is open.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PiggyBank.Services
{
    /// <summary>
    /// Sends piggy-bank purchase steps to client analytics, and purchase results to the Facebook
    /// logger priced in USD.
    /// </summary>
    public class PiggyBankPaymentAnalytics : PaymentAnalyticsBase
    {
        /// <summary>
        /// Supplies the price, provider product id and feature id used in every client event and
        /// Facebook log call.
        /// </summary>
        private readonly PaymentOptionDTO _paymentOption;
        /// <summary>
        /// Only its current Initiator is used, read again for each event rather than stored.
        /// </summary>
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;

        public PiggyBankPaymentAnalytics(ITransactionLifecycle transactionLifecycle,
                                         PaymentOptionDTO paymentOption, 
                                         IAnalyticsService analyticsService,
                                         IFbLogger fbLogger,
                                         IPiggyBankClientEvents piggyBankClientEvents) 
                                         : base(transactionLifecycle, analyticsService, fbLogger)
        {
            _paymentOption = paymentOption;
            _piggyBankClientEvents = piggyBankClientEvents;
        }
        
        protected override void FinishPurchase(TransactionStatus status,
                                               IProduct product,
                                               IPaymentTransaction transaction,
                                               FinishedPurchaseDTO purchase)
        {
            // The base class runs first so that its own tracking happens before the piggy-specific
            // events.
            base.FinishPurchase(status, product, transaction, purchase);
            if (status == TransactionStatus.Failed)
            {
                // The null check covers only purchase. If PurchaseTransaction is null, this line
                // throws.
                TrackEvent(PurchaseValue.Fail,product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                // A success event carries the transaction id when one is available and no extra
                // message.
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // Logs the payment option's own price under "USD", not the native product's local
                // currency or amount.
                FbLogger.LogPurchase(GetPrice(), "USD", "piggy_bank_purchase", _paymentOption.Id.ToString());
            }
        }


        protected override string GetProviderProductId()
        {
            return _paymentOption.ProviderProductId;
        }

        /// <summary>
        /// Also feeds both Facebook log calls in this class, so a change here alters those amounts
        /// too.
        /// </summary>
        protected override double GetPrice()
        {
            return _paymentOption.Price;
        }

        protected override void NativeTransactionReceived(TransactionStatus status,
                                                          IProduct product,
                                                          PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            // Failed and Canceled produce client events with different values and messages. Other
            // non-success statuses produce no client event, only the Facebook cancellation below.
            if(status == TransactionStatus.Failed) 
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled) 
                TrackEvent(PurchaseValue.Canceled , product, "User canceled", tx.TransactionId);
            
            // Any non-success status counts as a cancellation for the Facebook logger, including
            // failures.
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "piggy_bank_purchase", _paymentOption.Id.ToString(), status.ToString());
            }
        }
        
        protected override void ServerTransactionReceived(TransactionStatus status,
                                                          IProduct product,
                                                          PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            // At this stage only failures are tracked, and the event carries no transaction id.
            if(status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
        }
        
        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);
            // A failed product lookup still passes the product, so its native details are added to
            // the message whenever it is non-null.
            if(status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't get product");
        }
        
        protected override void OnAbsentPaymentAccount()
        {
            base.OnAbsentPaymentAccount();
            // No product exists here, so the message holds only our product summary and the
            // reason.
            TrackEvent(PurchaseValue.Fail, null,  "Payment account is absent");
        }
        
        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            // Sent with no message, so the additional params contain only our product summary.
            TrackEvent(PurchaseValue.NotAuthenticatedToStore, null);
        }
        
        protected override void StartPurchase()
        {
            base.StartPurchase();
            // Marks the start of the flow. Later stages report Fail, Canceled or Finished against
            // the same feature id.
            TrackEvent(PurchaseValue.Started, null);
        }

        private void TrackEvent(PurchaseValue status,
                                IProduct product,
                                string message = null,
                                long? txId = null)
        {
            // The enum value's description becomes the event value, and the payment option id
            // becomes the feature id.
            var tracking = new FluentClientEvent("piggy_bank", "piggy_bank_purchase")
                .WithEventValue(status.GetDescription())
                .WithInitiator(_piggyBankClientEvents.Initiator.GetDescription())
                .WithFeatureId(_paymentOption.Id.ToString());
            // The transaction id is added only when supplied; stages that fail before a
            // transaction exists omit it.
            if (txId.HasValue)
            {
                tracking = tracking.WithTransactionId(txId.ToString());
            }
            // Every event carries our price and product id. The native store product and the
            // message are appended when present, for example "Our product: (4.99 pig1); User
            // canceled".
            var message1 = string.Format("Our product: ({0} {1})",_paymentOption.Price,_paymentOption.ProviderProductId);
            if (product != null)
            {
                message1 += string.Format("; Native product: ({0}, {1}, {2})", product.ProductId, product.LocalCurrencyCode, product.LocalCurrencyAmount);
            }
            if (message != null)
            {
                message1 = $"{message1}; {message}";
            }
            
            tracking = tracking.WithAdditionalParams(message1);
            AnalyticsService.TrackEvent(tracking);
        }

        protected override string Prefix => "PIG_";
    }
}
