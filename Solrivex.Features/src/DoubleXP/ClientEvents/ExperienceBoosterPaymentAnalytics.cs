/*
 * Turns the payment flow for one booster payment option into analytics. Each overridden lifecycle
 * hook calls the PaymentAnalyticsBase version first. It then emits an "xp_blast_purchase" event
 * whose value comes from a PurchaseValue. A finished purchase, and any native transaction that did
 * not succeed, are also sent to the FbLogger. GetPrice and GetProviderProductId give the base
 * class the booster's own price and store product id.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Util;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Facebook.Common;

namespace Solrivex.Features.DoubleXP.ClientEvents
{
    public class ExperienceBoosterPaymentAnalytics : PaymentAnalyticsBase
    {
        /// <summary>
        /// The option being bought. Its Id, EndValue, Price and ProviderProductId go into every
        /// event this class sends.
        /// </summary>
        private readonly PaymentOptionDTO _booster;
        
        public ExperienceBoosterPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionDTO booster,
            IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService,
            fbLogger)
        {
            _booster = booster;
        }

        protected override void FinishPurchase(TransactionStatus status, IProduct product,
            IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);
            // Only Failed and Success produce events here; any other finish status is passed to
            // the base and nothing more. A null purchase gives a null transaction id, so the event
            // is sent without one.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                // Success is logged at the booster's configured Price with the currency string
                // "USD", keyed by the booster Id. The store's local price is not used here.
                FbLogger.LogPurchase(GetPrice(), "USD",
                    ExperienceBoosterClientEvents.PurchaseEventName,
                    _booster.Id.ToString());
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
        
        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            // Failed and Canceled each get their own tracked event with a reason message. Other
            // statuses get no tracked event.
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);

            // Every status other than Success is sent to the FbLogger as a cancelled purchase,
            // with the status name attached. This includes Failed, so a native failure produces
            // both a Fail event and this log.
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD",
                    ExperienceBoosterClientEvents.PurchaseEventName,
                    _booster.Id.ToString(), status.ToString());
            }
        }

        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            // Only failure is tracked at the server step. No transaction id is passed, so the
            // event has none.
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
            // No product exists at this point, so the native product part of the message is left
            // out.
            TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
        }

        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            // Both this hook and StartPurchase report Started, so either entry into the purchase
            // is counted as a start.
            TrackEvent(PurchaseValue.Started, null);
        }

        protected override void StartPurchase()
        {
            base.StartPurchase();
            TrackEvent(PurchaseValue.Started, null);
        }

        /// <summary>
        /// Every purchase event shares the same type, name and initiator, and is tagged with the
        /// booster Id as feature and EndValue as subfeature. Only the value, the transaction id and
        /// the free-text params vary between calls.
        /// </summary>
        void TrackEvent(PurchaseValue status, IProduct product, string message = null, long? txId = default)
        {
            var e = new FluentClientEvent(ExperienceBoosterClientEvents.EventTypeXpBlast, ExperienceBoosterClientEvents.PurchaseEventName)
                .WithEventValue(status.GetDescription())
                .WithInitiator(ExperienceBoosterClientEvents.BoosterPurchaseClickInitiator)
                .WithFeatureId(_booster.Id.ToString()).WithSubfeature(_booster.EndValue.ToString());

            
            // A transaction id is attached only when the caller supplied one.
            if (txId.HasValue)
            {
                
                e = e.WithTransactionId(txId.Value.ToString());
            }
                
            // For example, EndValue 5, Price 4.99 and ProviderProductId "p1" with no product and
            // no message give "Booster count: 5; Our product: (4.99 p1)". A product and then the
            // message are appended after it, each joined with "; ".
            var additionalParam = $"Booster count: {_booster.EndValue}; Our product: ({_booster.Price} {_booster.ProviderProductId})";
            if (product != null)
            {
                additionalParam += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }
                
            if (message != null)
            {
                additionalParam += "; " + message;
            }

            e = e.WithAdditionalParams(additionalParam);
                
            AnalyticsService.TrackEvent(e);
        }

        protected override string Prefix => "XP_BOOST_";
    }
}
