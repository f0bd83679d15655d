/*
 * Carries out store purchases for the slot simulator. Every purchase overload ends in
 * PurchaseProduct, which first processes unfinished transactions, checks that payments are
 * allowed, looks the product up in the product store, starts a native transaction and then
 * finishes it. Along the way it records analytics events and tells the technical data service
 * whether the purchase completed. Failures are handed to the payment situations facade, and
 * progress is announced through the public events. The transaction manager needs this object as
 * its events handler, which Inititalize and the parameterless ProcessUnfinishedTransactions both
 * set up.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using SlotTestEngine.services;

namespace SlotTestEngine.stubs
{
    /// <summary>
    /// Test-mode purchase flow. Registers itself as the transaction events handler, so purchases
    /// left unfinished are completed through OnTransactionRecovered. The simulator has no game
    /// server: a payment option is bought by its store product alone, with no server transaction.
    /// </summary>
    public class TestPaymentService : ITestPaymentService, IPaymentService, IDisposable, IRecoveryListener, INativeTransactionEventsHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TestPaymentService");

        private readonly ITransactionManager _transactionManager;
        private readonly IProductStore _productStore;
        private readonly IPaymentSituationsFacade _situationsFacade;
        private readonly IPredefinedSlotApiService _slotsApiService;
        private readonly IPredefinedTechnicalData _slotsDataService;
        private readonly IAnalyticsService _analytics;

        public TestPaymentService(ITransactionManager transactionManager,
            IProductStore productStore,
            IPaymentSituationsFacade situationsFacade,
            ISlotsApiService slotsApiService,
            IAnalyticsService analytics,
            IPredefinedTechnicalData slotsDataService)
        {
            _analytics = analytics;
            _slotsDataService = slotsDataService;
            // The 'as' cast yields null instead of throwing when the given service does not
            // implement IPredefinedSlotApiService.
            _slotsApiService = slotsApiService as IPredefinedSlotApiService;
            _transactionManager = transactionManager;
            _productStore = productStore;
            _situationsFacade = situationsFacade;
        }

        public Task Inititalize()
        {
            // The handler is registered before Initialize is awaited, so this object receives
            // whatever the manager reports from then on.
            _transactionManager.SetupEventsHandler(this);
            return _transactionManager.Initialize();
        }

        public async Task ProcessUnfinishedTransactions(IOperationContext context)
        {
            // The facade context stays active only while the unfinished transactions are processed
            // and is disposed afterwards, even if processing throws.
            using (_situationsFacade.UseContext(context))
            {
                await _transactionManager.ProcessUnfinishedTransactions().ConfigureAwait(false);
            }
        }

        public async Task ProcessUnfinishedTransactions()
        {
            // The handler is registered again here, so this path works even when Inititalize was
            // never called.
            _transactionManager.SetupEventsHandler(this);
            await _transactionManager.ProcessUnfinishedTransactions();
        }

        public async Task Deinitialize()
        {
            await _transactionManager.Deinitialize().ConfigureAwait(false);
        }

        public void OnTransactionDetailsReceived(NativeTransactionDescription transactionDescription)
        {
            Log.Info("Transaction {0}: {1} {2}", transactionDescription.Id, transactionDescription.Status, transactionDescription.Error);
        }

        public Task OnTransactionRecovered(IPaymentTransaction transaction)
        {
            // A recovered transaction comes with no product, so the analytics event carries null
            // product id and currency and an amount of 0. The data service is still told the
            // purchase succeeded.
            FinishPurchase(transaction, null);
            Log.Info("RecoverTransaction - {0}: {1}", transaction.TransactionId, transaction.ValidationInfo);

            return null;
        }

        private void FinishPurchase(IPaymentTransaction transaction, IProduct product)
        {
            // With a null transaction, no analytics event is sent and nothing is finished. The
            // data service is then told the purchase did not complete.
            if (transaction != null)
            {
                // The '?? 0' covers the recovery path, where the product is null and the amount
                // would otherwise be a null nullable value.
                _analytics.TrackEvent(new PurchaseTransactionEvent(
                    "succeeded",
                    product?.ProductId,
                    product?.LocalCurrencyCode,
                    product?.LocalCurrencyAmount ?? 0
                ));
                transaction.Finish();
            }
            _slotsDataService.OnPurchaseCompleted(transaction != null);
        }

        /// <summary>
        /// Each event starts with an empty handler, so it can be invoked without a null check even
        /// when nobody subscribed.
        /// </summary>
        public event Action OnAbsentPaymentAccount = () => { };
        public event Action OnLoginToStoreNeeded = () => { };
        public event Action OnStartPurchase = () => { };
        public event Action<TransactionStatus, IProduct> OnProductReceived = (status, product) => { };
        public event Action<TransactionStatus, IProduct, PurchaseTransactionDTO> OnServerTransactionReceived = (status, product, transaction) => { };
        public event Action<TransactionStatus, IProduct, PurchaseTransactionDTO> OnNativeTransactionReceived = (status, product, transaction) => { };
        public event Action<TransactionStatus, IProduct, IPaymentTransaction, FinishedPurchaseDTO> OnFinishPurchase = (status, product, transaction, purchase) => { };
        public event Action<TransactionStatus, PurchaseTransactionDTO> OnRecoveryFinished = (status, transaction) => { };
        public event Action<Exception> OnException = e => { };

        /// <summary>
        /// Only ProviderProductId reaches PurchaseProduct. The source is passed on to the overload
        /// below, which also buys by product id alone.
        /// </summary>
        public Task<PaymentStatus> Purchase(PaymentOptionBase paymentOption, PaymentSource source, long featureId, bool isSubscription = false)
        {
            return Purchase(source, paymentOption.ProviderProductId);
        }

        public Task<PaymentStatus> Purchase(PaymentOptionBase paymentOption, string source, long featureId, bool isSubscription = false)
        {
            return PurchaseProduct(paymentOption.ProviderProductId);
        }

        public Task<PaymentStatus> Purchase(PaymentSource source, string productId)
        {
            return PurchaseProduct(productId);
        }

        private async Task<PaymentStatus> PurchaseProduct(string productId)
        {
            // Unfinished transactions are processed before every new purchase, ahead of the
            // payment check.
            await _transactionManager.ProcessUnfinishedTransactions();

            if (_transactionManager.CanMakePayments)
            {
                OnStartPurchase();
                var product = await GetProduct(productId).ConfigureAwait(false);
                // Subscribers hear about the product lookup whether it succeeded or not. On Failed
                // they receive whatever Value the empty Maybe holds.
                OnProductReceived(product.HasValue ? TransactionStatus.Success : TransactionStatus.Failed, product.Value);
                // A missing product skips the transaction entirely and falls through to the final
                // return of Failed.
                if (product.HasValue)
                {
                    Maybe<IPaymentTransaction> transaction;
                    try
                    {
                        _analytics.TrackEvent(new PurchaseTransactionEvent(
                            "started",
                            product.Value.ProductId,
                            product.Value.LocalCurrencyCode,
                            product.Value.LocalCurrencyAmount
                        ));
                        transaction = await StartTransaction(product.Value).ConfigureAwait(false);
                    }
                    catch (UserCanceledException e)
                    {
                        // Cancellation by the user is logged as a "failed" analytics event and
                        // reported to the data service as incomplete. It returns Canceled rather
                        // than Failed. Other exceptions are not caught here.
                        _analytics.TrackEvent(new PurchaseTransactionEvent(
                            "failed",
                            product.Value.ProductId,
                            product.Value.LocalCurrencyCode,
                            product.Value.LocalCurrencyAmount
                        ));
                        Log.Info("Transaction canceled", e);
                        _slotsDataService.OnPurchaseCompleted(false);
                        return PaymentStatus.Canceled;
                    }
                    // The purchase is finished before OnFinishPurchase fires, so the transaction
                    // is closed and the data service informed before subscribers react. The
                    // FinishedPurchaseDTO is null because no server takes part.
                    FinishPurchase(transaction.Value, product.Value);
                    OnFinishPurchase(transaction.HasValue ? TransactionStatus.Success : TransactionStatus.Failed, product.Value, transaction.Value, null);
                    // A present transaction yields Completed. An empty one, whose failure
                    // StartTransaction has already reported to the facade, yields Failed.
                    return transaction.HasValue ? PaymentStatus.Completed : PaymentStatus.Failed;
                }
            }
            else
            {
                // When payments are not allowed, the facade handles the situation, no events are
                // raised, and the method returns Failed.
                await _situationsFacade.CanNotMakePayments().ConfigureAwait(false);
            }

            return PaymentStatus.Failed;
        }

        private async Task<Maybe<IProduct>> GetProduct(string productId)
        {
            var product = await FuncEx.Do(FuncEx.Try<IProduct, ProductRequestException>(FuncEx.Make<IProduct>(() => _productStore.GetProductAsync(productId, false)))).ConfigureAwait(false);

            // An empty result is logged with the product id and handed to the facade's
            // product-error situation. The empty Maybe is still returned so the caller can report
            // Failed.
            if (!product.HasValue)
            {
                Log.Warn("Get product error {0}", productId);
                await _situationsFacade.GetProductError().ConfigureAwait(false);
            }

            return product;
        }

        private async Task<Maybe<IPaymentTransaction>> StartTransaction(IProduct product)
        {
            var transaction =
                await
                    FuncEx.Do(FuncEx.Try<IPaymentTransaction, PurchaseException>(FuncEx.Make<IPaymentTransaction>(() =>
                        _transactionManager.StartTransaction(product, false)))).ConfigureAwait(false);

            // An empty transaction is logged and reported to the facade here. PurchaseProduct then
            // turns it into TransactionStatus.Failed and PaymentStatus.Failed.
            if (!transaction.HasValue)
            {
                Log.Warn("Start transaction error {0}", product.ProductId);
                await _situationsFacade.StartPaymentTransactionError().ConfigureAwait(false);
            }

            return transaction;
        }

        public void Dispose()
        {
            Deinitialize();
        }
    }
}
