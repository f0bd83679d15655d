/*
 * Reports each stage of a VIP tier-unlock purchase. Every override calls the PaymentAnalyticsBase
 * hook first and then records a client event. On final outcomes it also logs a purchase or a
 * cancellation through the Facebook logger. The price, provider product id and unlock id come from
 * the TierUnlockInfoDTO given at construction, which TrackEvent and the logger calls read.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.Services
{
    public class VipPaymentAnalytics : PaymentAnalyticsBase
    {
        private readonly TierUnlockInfoDTO _unlockInfo;

        protected override string Prefix => "VIP_";
        
        public VipPaymentAnalytics(ITransactionLifecycle transactionLifecycle, TierUnlockInfoDTO unlockInfo, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, fbLogger)
        {
            _unlockInfo = unlockInfo;
        }

        /// <summary>
        /// Failed records a fail event, and Success records a finished event plus a USD purchase
        /// log at the unlock price. Other statuses get only the base handling. When purchase is
        /// null, the event has no transaction id.
        /// </summary>
        protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction,
            FinishedPurchaseDTO purchase)
        {
            base.FinishPurchase(status, product, transaction, purchase);

            if (status == TransactionStatus.Failed)
            {
                TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
                
                FbLogger.LogPurchase(GetPrice(), "USD", "vip_unlock_tier_purchase", _unlockInfo.Id.ToString());
            }
        }

        /// <summary>
        /// Supplies the base class with the product id from the unlock info.
        /// </summary>
        protected override string GetProviderProductId()
        {
            return _unlockInfo.ProviderProductId;
        }
        
        /// <summary>
        /// The unlock price is used for both the analytics text and the Facebook logs.
        /// </summary>
        protected override double GetPrice()
        {
            return _unlockInfo.Price;
        }
        
        /// <summary>
        /// Failed and Canceled each record their own event. Every non-success status, including
        /// ones not tracked here, also logs a canceled purchase with the status name as the reason.
        /// </summary>
        protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.NativeTransactionReceived(status, product, tx);
            
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
            else if (status == TransactionStatus.Canceled)
                TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
                
            if (status != TransactionStatus.Success)
            {
                FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "vip_unlock_tier_purchase", _unlockInfo.Id.ToString(), status.ToString());
            }
        }

        /// <summary>
        /// Only Failed is tracked here, and without a transaction id.
        /// </summary>
        protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            base.ServerTransactionReceived(status, product, tx);
            
            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
        }

        /// <summary>
        /// Only a failed product lookup is tracked.
        /// </summary>
        protected override void ProductReceived(TransactionStatus status, IProduct product)
        {
            base.ProductReceived(status, product);

            if (status == TransactionStatus.Failed)
                TrackEvent(PurchaseValue.Fail, product, "Can't get product");
        }

        /// <summary>
        /// No product is known at this stage, so the event carries only the unlock info.
        /// </summary>
        protected override void OnAbsentPaymentAccount()
        {
            base.OnAbsentPaymentAccount();
            
            TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
        }

        /// <summary>
        /// Tracked with no product and no message.
        /// </summary>
        protected override void LoginToStoreNeeded()
        {
            base.LoginToStoreNeeded();
            
            TrackEvent(PurchaseValue.NotAuthenticatedToStore, null);
        }

        /// <summary>
        /// Marks the start of the purchase before any product or transaction exists.
        /// </summary>
        protected override void StartPurchase()
        {
            base.StartPurchase();
            
            TrackEvent(PurchaseValue.Started, null);
        }

        /// <summary>
        /// The transaction id is added only when one is given. The extra text always includes the
        /// unlock price and provider id, then the native product details if known, then the
        /// message. For example, with no product and the message "User canceled", it reads "Our
        /// product: (price id); User canceled". The price is formatted by string interpolation,
        /// which uses the current culture.
        /// </summary>
        private void TrackEvent(PurchaseValue status, IProduct product, string message = null, long? txId = null)
        {
            var evn = new FluentClientEvent("vip", "vip_unlock_tier_purchase")
                .WithEventValue(EnumEx.GetDescription(status))
                .WithInitiator("unlock_now_button")
                .WithInitiatorId("unlock_tier")
                .WithFeatureId(_unlockInfo.Id.ToString());

            if (txId != null)
            {
                evn = evn.WithTransactionId(txId.ToString());
            }

            string addParams = $"Our product: ({_unlockInfo.Price} {_unlockInfo.ProviderProductId})";
            if (product != null)
            {
                addParams += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
            }

            if (message != null)
            {
                addParams += "; " + message;
            }
            
            evn = evn.WithAdditionalParams(addParams);
            
            AnalyticsService.TrackEvent(evn, false, false);
        }
    }
}
