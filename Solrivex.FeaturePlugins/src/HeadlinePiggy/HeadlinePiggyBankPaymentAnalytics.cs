/*
 * Reports each stage of a piggy bank purchase as an analytics client event, and reports a success,
 * a native failure or a native cancel to the Facebook logger. The base class drives the purchase
 * stages and calls these overrides, and each override runs the base handling before adding its own
 * event. Every event goes through TrackEvent, which stamps it with the payment option's id, price
 * and provider product id, and adds native product details when the store returned a product.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Facebook.Common;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public class HeadlinePiggyBankPaymentAnalytics<TManager> : PaymentAnalyticsBase where TManager : IHeadlineManagerWithPiggy
    {
        private readonly PaymentOptionDTO _paymentOption;
        private readonly IHeadlinePiggyClientEvents _piggyClientEvents;
        private readonly IHeadlinePiggyConstants<TManager> _headlineConstants;
        /// <summary>
        /// The prefix joins the feature's analytics prefix with "_PIG_", so a prefix of "ABC" gives
        /// "ABC_PIG_".
        /// </summary>
        protected override string Prefix => _headlineConstants.AnalyticsPrefix + "_PIG_";

        public HeadlinePiggyBankPaymentAnalytics(
            ITransactionLifecycle transactionLifecycle,
            PaymentOptionDTO paymentOption,
            IAnalyticsService analyticsService,
            IFbLogger fbLogger,
            IHeadlinePiggyClientEvents piggyClientEvents,
            IHeadlinePiggyConstants<TManager> headlineConstants) : 
            base(transactionLifecycle, analyticsService, fbLogger)
        {
            _paymentOption = paymentOption;
            _piggyClientEvents = piggyClientEvents;
            _headlineConstants = headlineConstants;
        }
        
        /// <summary>
        /// The base handling runs first, then the client event; a Failed and a Success status
        /// each send one event, any other status sends none here.
        /// </summary>
        protected override void FinishPurchase(TransactionStatus status, IProduct product,
            IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);
            if (status == TransactionStatus.Failed)
            {
                // The transaction id is read only when a finished purchase was passed; with a null
                // purchase the event goes out without one.
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);

                // Only a successful purchase is logged to Facebook as a purchase, priced in USD
                // from the payment option rather than from the store's local price.
                FbLogger.LogPurchase(GetPrice(), "USD", $"{_headlineConstants.FeatureLogPrefix}_piggy_bank_purchase", _paymentOption.Id.ToString());
            }
        }
        
        /// <summary>
        /// The provider product id and the price both come from the payment option given to the
        /// constructor, not from the store product.
        /// </summary>
        protected override string GetProviderProductId()
        {
            return _paymentOption.ProviderProductId;
        }

        protected override double GetPrice()
        {
            return _paymentOption.Price;
        }
        
        /// <summary>
        /// Failed and Canceled each get their own client event, but every status other than
        /// Success is logged to Facebook as a cancel, with the status name as the reason.
        /// </summary>
        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);

            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);

            if (status != TransactionStatus.Success)
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD", $"{_headlineConstants.FeatureLogPrefix}_piggy_bank_purchase", _paymentOption.Id.ToString(), status.ToString());
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            // The server and product stages report only failures; other statuses add no event
            // here, and no transaction id is sent.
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
            // No store product exists at this stage, so the event carries only our own product
            // details and the message.
            TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
        }

        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            TrackEvent(PurchaseValue.NotAuthenticatedToStore, null);
        }

        protected override void StartPurchase()
        {
            base.StartPurchase();
            TrackEvent(PurchaseValue.Started, null);
        }
        
        /// <summary>
        /// Builds the event text step by step: with price 4.99, provider id "p1", no product and
        /// the message "Can't get product", the additional params read "Our product: (4.99 p1);
        /// Can't get product".
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message = null, long? txId = null)
        {
            // The event category is fixed as "piggy_bank", and its name uses the feature log
            // prefix, matching the name sent to the Facebook logger.
            var clientEvent = new FluentClientEvent("piggy_bank", $"{_headlineConstants.FeatureLogPrefix}_piggy_bank_purchase")
                .WithEventValue(status.GetDescription())
                .WithFeatureId(_paymentOption.Id.ToString());
            // The transaction id is attached only when one was given; failures before a
            // transaction exists leave it off.
            if (txId.HasValue)
            {
                clientEvent = clientEvent.WithTransactionId(txId.ToString());
            }
            string addParams = $"Our product: ({_paymentOption.Price} {_paymentOption.ProviderProductId})";
            if (product != null)
            {
                addParams += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }
            if (message != null)
            {
                addParams += $"; {message}";
            }
            clientEvent = clientEvent.WithAdditionalParams(addParams);
            
            AnalyticsService.TrackEvent(clientEvent);
        }
    }
}
