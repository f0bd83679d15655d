/*
 * Reports each stage of an event piggy bank purchase to analytics. Each override first calls the
 * base handler for its stage, then sends a client event through TrackEvent for its failing,
 * cancelled, started or finished cases. Every event carries the status description, the payment
 * option's id as feature id, the transaction id when one is known, and a text built from our price
 * and provider product id, the store's product and an optional message. A successful finish and
 * any unsuccessful native transaction are also logged to Facebook with the option's price in USD.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    /// <summary>
    /// Purchase analytics for the event piggy bank: events get the XMAS_MAGIC_PIG_ prefix and
    /// Facebook purchase logging.
    /// </summary>
    public class XmasMagicPiggyBankPaymentAnalytics: PaymentAnalyticsBase
    {
        /// <summary>
        /// The option being bought; it supplies the price, the provider product id and the id used
        /// as feature id in every event and Facebook log.
        /// </summary>
        private readonly PaymentOptionDTO _paymentOption;

        public XmasMagicPiggyBankPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionDTO paymentOption, IAnalyticsService analyticsService, Facebook.Common.IFbLogger fbLogger)
          : base(transactionLifecycle, analyticsService, fbLogger)
        {
            _paymentOption = paymentOption;
        }

        protected override string Prefix => "XMAS_MAGIC_PIG_";

        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);

            // Statuses other than Failed and Success send no event at this stage.
            if (status == TransactionStatus.Failed)
            {
                // A null purchase gives a null id here, so the event carries no transaction id.
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // Only a successful finish is logged to Facebook as a purchase, with the option's
                // price always reported in USD.
                FbLogger.LogPurchase(GetPrice(), "USD", "xmas_magic_piggy_bank_purchase", _paymentOption.Id.ToString());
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

            // Failed and Canceled each get an event with their own message; other non-success
            // statuses send no client event but still reach the Facebook log below.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);

            // Every status but Success is logged to Facebook as cancelled with the status name as
            // reason, so a Failed status gets both an analytics event and this log.
            if(status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "xmas_magic_piggy_bank_purchase", _paymentOption.Id.ToString(), status.ToString());
            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);

            // No transaction id is attached to events at this stage.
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
            // No store product is known here, so the event text holds only our product's
            // description.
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
            // Started is sent after the base handler has run.
            TrackEvent(PurchaseValue.Started, null, null);
        }

        /// <summary>
        /// Builds one client event named piggy_bank and xmas_magic_piggy_bank_purchase and sends
        /// it. Example: price 5, provider id p1, store product p1 in EUR at 4.59 and message "User
        /// canceled" give the text "Our product: (5 p1); Native product: (p1, EUR, 4.59); User
        /// canceled".
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
        {
            var ev = new FluentClientEvent("piggy_bank", "xmas_magic_piggy_bank_purchase")
                .WithEventValue(status.GetDescription())
                .WithFeatureId(_paymentOption.Id.ToString());

            // A transaction id is attached only when one was passed.
            if (txId.HasValue)
            {
                ev = ev.WithTransactionId(txId.Value.ToString());
            }

            var productDescription = $"Our product: ({_paymentOption.Price} {_paymentOption.ProviderProductId})";

            if (product != null)
            {
                productDescription += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }

            if (message != null)
            {
                productDescription += $"; {message}";
            }

            // The whole assembled text goes into the event's additional params as one string.
            ev = ev.WithAdditionalParams(productDescription);

            AnalyticsService.TrackEvent(ev);
        }
    }
}
