/*
 * Reports each stage of a piggy-bank purchase for one payment option to the analytics service, and
 * native transaction results also to the ad logger. Each override calls the base implementation
 * first, then adds a client event when the status is one it checks; other statuses add nothing
 * extra. All events go through TrackEvent, which tags them with the option's id and a text
 * describing our product and, when known, the store's product.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Services
{
    public class FantasticRacePiggyBankPaymentAnalytics : PaymentAnalyticsBase
    {
        /// <summary>
        /// Source of the id, price and provider product id used in every event and logger call.
        /// </summary>
        private readonly PaymentOptionDTO _paymentOption;

        public FantasticRacePiggyBankPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionDTO paymentOption, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, fbLogger)
        {
            _paymentOption = paymentOption;
        }

        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, Solrivex.Network.Api.Payment.Dto.FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);
            // Statuses other than Failed and Success, such as Canceled, add nothing here beyond
            // the base call.
            if (status == TransactionStatus.Failed)
            {
                // When purchase is null the transaction id passed is null, so no id is attached to
                // the event.
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, txId: purchase?.PurchaseTransaction.TransactionId);
                // The ad-analytics purchase is logged only on Success, using the option's configured
                // price with the currency fixed as "USD".
                FbLogger.LogPurchase(GetPrice(), "USD", "fantastic_race_piggy_bank_purchase", _paymentOption.Id.ToString());
            }
        }

        protected override string GetProviderProductId()
        {
            return _paymentOption.ProviderProductId;
        }

        protected override double GetPrice()
        {
            return _paymentOption.Price;
        }

        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            // Failed and Canceled each get their own message, with the transaction id read
            // directly from tx.
            if (status == TransactionStatus.Failed) TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled) TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
            // Every status except Success is logged as a cancel to the ad logger, including Failed and
            // any other status.
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "fantastic_race_piggy_bank_purchase", _paymentOption.Id.ToString(), status.ToString());
            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            // The server and product stages report only failures, and without a transaction id.
            if (status == TransactionStatus.Failed) TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
        }

        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);
            if (status == TransactionStatus.Failed) TrackEvent(PurchaseValue.Fail, product, "Can't get product");
        }

        protected override void OnAbsentPaymentAccount()
        {
            base.OnAbsentPaymentAccount();
            // No store product exists at this stage, so the text holds only our product's part and
            // the message.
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
        /// Builds one client event with the status description as its value, the option id as
        /// feature id and an optional transaction id. For example, a cancel on an option priced
        /// 4.99 with provider id pig_499 and a store product priced in EUR gives the text "Our
        /// product: (4.99 pig_499); Native product: (id, EUR, amount); User canceled".
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message = null, long? txId = null)
        {
            var clientEvent = new FluentClientEvent("piggy_bank", "fantastic_race_piggy_bank_purchase")
                .WithEventValue(status.GetDescription())
                .WithFeatureId(_paymentOption.Id.ToString());
            // The transaction id is attached only when one was supplied.
            if (txId.HasValue)
            {
                clientEvent = clientEvent.WithTransactionId(txId.ToString());
            }
            
            var additionalText = $"Our product: ({_paymentOption.Price} {_paymentOption.ProviderProductId})";
            if (product != null)
            {
                additionalText += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }

            if (message != null)
            {
                additionalText += $"; {message}";
            }
            clientEvent = clientEvent.WithAdditionalParams(additionalText);
            
            AnalyticsService.TrackEvent(clientEvent);
        }

        protected override string Prefix => "FAN_RACE_PIG_";
    }
}
