/*
 * Turns purchase lifecycle events into analytics calls. The constructor subscribes a handler to
 * eight ITransactionLifecycle events and Dispose removes the same eight, so Dispose must be called
 * to release the lifecycle's references to this object. Most handlers go through TrackEvent, which
 * sends category "Payments", an action of Prefix plus a status word, and the provider product id.
 * With a Prefix of "Store", starting a purchase sends "StoreStarted". Subclasses supply Prefix,
 * product id and price, and can override each virtual handler.
 */
using System;
using System.Collections.Generic;
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Downloading;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common 
{
    public abstract class PaymentAnalyticsBase : IDisposable
    {
        private readonly ITransactionLifecycle _transactionLifecycle;
        protected IAnalyticsService AnalyticsService;
        protected IFbLogger FbLogger;
        protected abstract string Prefix { get; }
        protected abstract string GetProviderProductId();
        protected abstract double GetPrice();

        protected PaymentAnalyticsBase(ITransactionLifecycle transactionLifecycle, IAnalyticsService analyticsService, IFbLogger fbLogger)
        {
            FbLogger = fbLogger;
            _transactionLifecycle = transactionLifecycle;
            AnalyticsService = analyticsService;
            _transactionLifecycle.OnLoginToStoreNeeded += LoginToStoreNeeded;
            _transactionLifecycle.OnStartPurchase += StartPurchase;
            _transactionLifecycle.OnProductReceived += ProductReceived;
            _transactionLifecycle.OnServerTransactionReceived += ServerTransactionReceived;
            _transactionLifecycle.OnNativeTransactionReceived += NativeTransactionReceived;
            _transactionLifecycle.OnFinishPurchase += FinishPurchase;
            _transactionLifecycle.OnException += OnException;
            _transactionLifecycle.OnAbsentPaymentAccount += OnAbsentPaymentAccount; 
        }

        protected virtual void OnAbsentPaymentAccount()
        {
            TrackEvent("AbsentPaymentAccount");
        }

        protected void OnException(Exception e)
        {
            AnalyticsService.LogException(e);
        }

        /// <summary>
        /// Only Failed and Canceled statuses are tracked here; other statuses send nothing.
        /// </summary>
        protected virtual void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            if (status == TransactionStatus.Failed)
            {
                TrackEvent("Failed");
            }
            else if (status == TransactionStatus.Canceled)
                TrackEvent("Canceled");
        }

        protected virtual void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
        {
            if (status == TransactionStatus.Failed)
            {
                TrackEvent("Failed");
                // Besides "Failed", sends an invalid-signature event with the validation info when
                // a transaction exists and its signature is null or not exactly 344 characters
                // long.
                if (transaction != null && (transaction.Signature == null || transaction.Signature.Length != 344))
                    AnalyticsService.TrackEvent(new InvalidPurchaseSignatureEvent(transaction.Signature, transaction.ValidationInfo), false, false);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent("Finished");
                // The success path reads purchase.TotalPurchases, so purchase must be non-null
                // when the status is Success.
                TrackAppsflyerEvents(purchase);
            }
        }

        protected virtual void TrackAppsflyerEvents(FinishedPurchaseDTO purchase)
        {
            // A purchase count of exactly 1 sends first-deposit events. Any other count, including
            // a missing one, sends a single PurchaseEvent with price and product id.
            if (purchase.TotalPurchases.HasValue && purchase.TotalPurchases.Value == 1)
            {
                var fTDEvents = CreateFTDCollection();
                foreach (var fTDEvent in fTDEvents)
                {
                    AnalyticsService.TrackEvent(fTDEvent);
                }
            }
            else
            {
                AnalyticsService.TrackEvent(new PurchaseEvent(GetPrice(), GetProviderProductId()));
            }
        }

        private List<FTDEvent> CreateFTDCollection()
        {
            List<double> fTDArray = new List<double>() {2.99d, 9.99d, 24.99d};
            double price = GetPrice();
            List<FTDEvent> fTDEvents = new List<FTDEvent>() {new FTDEvent(price, "ftd")};
            // Exact double equality: a price of 9.99 yields events "ftd" and "9_99", while 4.99
            // yields only "ftd".
            if (fTDArray.Contains(price))
            {
                string priceTrackedParam = price.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_").Replace(",", "_");
                fTDEvents.Add(new FTDEvent(price, priceTrackedParam));
            }
            return fTDEvents;
        }

        /// <summary>
        /// Failures can be reported at the product, server, native and finish stages, so one
        /// purchase may log "Failed" more than once.
        /// </summary>
        protected virtual void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
        {
            if (status == TransactionStatus.Failed)
                TrackEvent("Failed");
        }

        protected virtual void ProductReceived(TransactionStatus status, IProduct product)
        {
            if (status == TransactionStatus.Failed)
                TrackEvent("Failed");
        }

        protected virtual void LoginToStoreNeeded()
        {
            TrackEvent("NotAuthenticatedToStore");
        }

        protected virtual void StartPurchase()
        {
            TrackEvent("Started");
        }

        public void Dispose()
        {
            _transactionLifecycle.OnLoginToStoreNeeded -= LoginToStoreNeeded;
            _transactionLifecycle.OnStartPurchase -= StartPurchase;
            _transactionLifecycle.OnProductReceived -= ProductReceived;
            _transactionLifecycle.OnServerTransactionReceived -= ServerTransactionReceived;
            _transactionLifecycle.OnNativeTransactionReceived -= NativeTransactionReceived;
            _transactionLifecycle.OnFinishPurchase -= FinishPurchase;
            _transactionLifecycle.OnException -= OnException;
            _transactionLifecycle.OnAbsentPaymentAccount -= OnAbsentPaymentAccount;
        }

        protected void TrackEvent(string status)
        {
            // The action is Prefix concatenated directly with the status word, with no separator.
            AnalyticsService.TrackEvent("Payments", Prefix + status, GetProviderProductId());
        }
    }
}
