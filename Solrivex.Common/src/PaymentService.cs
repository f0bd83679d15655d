/*
 * Runs an in-app purchase through client checks, product lookup, a server-side start, the native
 * store transaction and a server-side finish, and raises an event after each stage so listeners
 * can follow progress. Purchase calls these steps in a fixed order. Most failures become a
 * situation-facade call plus a Failed or Canceled status rather than an exception. Inititalize
 * registers this instance as the transaction manager's callback handler, which is how native
 * transaction details and recovered transactions arrive here. Recovered transactions reuse
 * FinishPurchase. _currentServerTransaction is the one piece of mutable state: Purchase sets it,
 * and the analytics events read it.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Solrivex.Network;
using Solrivex.Network.Services;
using Solrivex.Network.Api;
using Solrivex.Common.Operations;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common
{    
    /// <summary>
    /// Serves both as the public purchase API and as the callback target for the native transaction
    /// manager, so calls can enter either from callers or from the manager.
    /// </summary>
    public class PaymentService  : IPaymentService, ITransactionLifecycle, IDisposable, INativeTransactionEventsHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentService");

        private readonly ITransactionManager _transactionManager;
        private readonly IProductStore _productStore;
        private readonly IPaymentSituationsFacade _situationsFacade;
        private readonly PaymentApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ILifetimeEventsControl _lifeTimeEventsControl;
        private readonly IUserInfoHolder _userInfo;
        private readonly IClientProperties _clientProperties;
        private readonly IStore _store;
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Set only in Purchase, once the server has started a transaction, and never cleared.
        /// Recovery does not set it, so analytics read during recovery see the last purchase's
        /// transaction or null.
        /// </summary>
        private PurchaseTransactionDTO _currentServerTransaction;

        /// <summary>
        /// Every event starts with an empty anonymous delegate, so its invocation list is never
        /// null and the class raises events without null checks.
        /// </summary>
        public event Action OnAbsentPaymentAccount = () => { };
        public event Action OnLoginToStoreNeeded = () => { };
        public event Action OnStartPurchase = () => { };
        public event Action<TransactionStatus, IProduct> OnProductReceived = (a,b) => { };
        public event Action<TransactionStatus, IProduct, PurchaseTransactionDTO> OnServerTransactionReceived = (a, b, c) => { };
        public event Action<TransactionStatus, IProduct, PurchaseTransactionDTO> OnNativeTransactionReceived = (a, b, c) => { };
        public event Action<TransactionStatus, IProduct, IPaymentTransaction, FinishedPurchaseDTO> OnFinishPurchase = (a, b, c, d) => { };
        public event Action<TransactionStatus, PurchaseTransactionDTO> OnRecoveryFinished = (a, b) => { };
        public event Action<Exception> OnException = (a) => { };

        public PaymentService(ITransactionManager transactionManager,
                              IProductStore productStore,
                              PaymentApiService apiService,
                              IPaymentSituationsFacade situationsFacade,
                              ISessionHolder sessionHolder,
                              ILifetimeEventsControl lifeTimeEventsControl,
                              IUserInfoHolder userInfo,
                              IClientProperties clientProperties,
                              IStore store,
                              IAnalyticsService analytics)
        {
            _transactionManager = transactionManager;
            _productStore = productStore;
            _situationsFacade = situationsFacade;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _lifeTimeEventsControl = lifeTimeEventsControl;
            _userInfo = userInfo;
            _clientProperties = clientProperties;
            _store = store;
            _analytics = analytics;
        }
        
        public Task Inititalize()
        {
            // The handler is registered before Initialize runs, so any callbacks raised during
            // initialization already reach this instance.
            _transactionManager.SetupEventsHandler(this);
            return _transactionManager.Initialize();
        }

        public async Task ProcessUnfinishedTransactions(IOperationContext context)
        {            
            Log.Trace("ProcessUnfinishedTransactions");

            // Both scopes cover the whole await and are disposed whether processing completes or
            // throws.
            using (_situationsFacade.UseContext(context))
            using (_lifeTimeEventsControl.IgnoreResumeSection())
            {
                await _transactionManager.ProcessUnfinishedTransactions().ConfigureAwait(false);
            }
        }

        public async Task Deinitialize()
        {
            await _transactionManager.Deinitialize().ConfigureAwait(false);
        }

        public void OnTransactionDetailsReceived(NativeTransactionDescription transactionDescription)
        {
            // The error is appended to the status for the analytics value; for example, status
            // "FAILED" with error "TIMEOUT" gives "FAILED_TIMEOUT", while an empty error leaves
            // the status unchanged.
            var status = transactionDescription.Status;
            if (!string.IsNullOrEmpty(transactionDescription.Error))
            {
                status += "_" + transactionDescription.Error;
            }

            // Initiator and subfeature come from the last server transaction started by Purchase,
            // and both are null if none has been stored.
            _analytics.TrackEvent(new FluentClientEvent("diagnostics", "native_transaction_result")
                                                    .WithEventValue(status)
                                                    .WithInitiator(_currentServerTransaction?.TransactionId?.ToString())
                                                    .WithFeatureId(transactionDescription.Id)
                                                    .WithSubfeature(_currentServerTransaction?.ProductId)
                                                    .WithAdditionalParams(transactionDescription.Receipt));
        }

        /// <summary>
        /// Called by the transaction manager for a transaction found outside Purchase.
        /// FinishPurchase therefore runs without a product or server transaction id, and the finish
        /// request carries null currency fields and a null TransactionId.
        /// </summary>
        public async Task OnTransactionRecovered(IPaymentTransaction transaction)
        {
            using (_lifeTimeEventsControl.IgnoreResumeSection())
            {
                var res = await FinishPurchase(transaction).ConfigureAwait(false);
                Log.Info("RecoverTransaction - {0}: {1}, {2}", res, transaction.TransactionId, transaction.ValidationInfo);
                // Any status other than Failed is reported as Success. The purchase transaction is null
                // when finishing failed before reaching the server.
                OnRecoveryFinished(res.Status == PaymentStatus.Failed ? TransactionStatus.Failed : TransactionStatus.Success, res.Purchase?.PurchaseTransaction);
            }
        }

        public Task<PaymentStatus> Purchase(PaymentOptionBase paymentOption, PaymentSource source, long featureId, bool isSubscription = false)
        {
            // The PaymentSource enum is converted to its description string so both overloads send
            // the same source text to the server.
            return Purchase(paymentOption, source.GetDescription(), featureId, isSubscription);
        }

        public async Task<PaymentStatus> Purchase(PaymentOptionBase paymentOption, string source, long featureId, bool isSubscription = false)
        {
            // A disabled payment page returns Canceled, not Failed, and shows the
            // server-transaction-start error situation.
            if (!_clientProperties.Get<bool>("features.paymentPage.enabled"))
            {
                Log.Warn("Fail finish purchase by features.paymentPage.enabled client property {0}", paymentOption != null ? paymentOption.ProviderProductId : string.Empty);
                await _situationsFacade.StartServerTransactionError().ConfigureAwait(false);
                return PaymentStatus.Canceled;
            }

            if (!_transactionManager.HasPaymentAccount)
            {
                await _situationsFacade.AbsentPaymentAccount().ConfigureAwait(false);
                OnAbsentPaymentAccount();
                return PaymentStatus.Failed;
            }

            if (!_transactionManager.CanMakePayments)
            {
                await _situationsFacade.CanNotMakePayments().ConfigureAwait(false);
                return PaymentStatus.Failed;
            }

            // The store login check only runs when this flag is on. forceCheck asks the store for
            // a fresh login state.
            var requireLogin = _clientProperties.Get<bool>("features.purchase.loginToStorePopupEnabled");

            if (requireLogin)
                requireLogin = !await _store.IsLoggedIn(forceCheck: true).ConfigureAwait(false);

            // After the login popup the flow carries on to the purchase steps; the login state is
            // not checked again.
            if (requireLogin)
            {
                OnLoginToStoreNeeded();
                await _situationsFacade.LoginToStoreNeeded().ConfigureAwait(false);
            }

            OnStartPurchase();

            // OnProductReceived fires for both outcomes; a missing product then ends the purchase
            // with Failed before anything is sent to the server.
            var product = await GetProduct(paymentOption.ProviderProductId, isSubscription).ConfigureAwait(false);
            OnProductReceived(product.HasValue ? TransactionStatus.Success : TransactionStatus.Failed, product.Value);
            if (!product.HasValue)
                return PaymentStatus.Failed;

            var serverTransaction = await StartPurchase(CreateRequest(paymentOption, featureId, source)).ConfigureAwait(false);
            OnServerTransactionReceived(serverTransaction.HasValue ? TransactionStatus.Success : TransactionStatus.Failed, product.Value, serverTransaction.Value);
            if (!serverTransaction.HasValue)
                return PaymentStatus.Failed;

            // Stored here so later native-transaction analytics, from OnTransactionDetailsReceived
            // or LogException, can be tagged with this server transaction id.
            _currentServerTransaction = serverTransaction.Value;

            // nativeTransaction stays null when UserCanceledException is caught. In the checks
            // below, isCanceled is tested first, so the null is never dereferenced.
            Maybe<IPaymentTransaction> nativeTransaction = null;
            var isCanceled = false;
            try
            {
                nativeTransaction = await StartTransaction(product.Value, isSubscription).ConfigureAwait(false);
            }
            catch (UserCanceledException e)
            {
                Log.Info("Transaction canceled", e);
                OnException(e);
                isCanceled = true;
            }

            // The status has three outcomes: Canceled when the user cancelled, Success when a
            // native transaction came back, and Failed otherwise.
            OnNativeTransactionReceived(isCanceled ? TransactionStatus.Canceled : nativeTransaction.HasValue ? TransactionStatus.Success : TransactionStatus.Failed, product.Value, serverTransaction.Value);

            if (isCanceled || !nativeTransaction.HasValue)
            {
                // The server transaction is cancelled both on user cancel and on native failure,
                // and the facade shows UserCancelled in both cases; only the returned status tells
                // them apart.
                await CancelPurchase(serverTransaction.Value.TransactionId).ConfigureAwait(false);
                await _situationsFacade.UserCancelled().ConfigureAwait(false);
                return isCanceled ? PaymentStatus.Canceled : PaymentStatus.Failed;
            }

            // The final status comes from the server's finish response. Every status except Failed
            // is reported to OnFinishPurchase as Success.
            var res = await FinishPurchase(nativeTransaction.Value, product.Value, serverTransaction.Value.TransactionId).ConfigureAwait(false);
            OnFinishPurchase(res.Status == PaymentStatus.Failed ? TransactionStatus.Failed : TransactionStatus.Success, product.Value, nativeTransaction.Value, res.Purchase);
            return res.Status;
        }

        /// <summary>
        /// The request carries the current session token, so it must be built while a session is
        /// held.
        /// </summary>
        private StartPurchaseRequest CreateRequest(PaymentOptionBase paymentOption, long featureId, string sourceStr)
        {
            return new StartPurchaseRequest()
            {
                Session = _sessionHolder.SessionToken,
                Source = sourceStr,
                FeatureId = featureId,
                PaymentOptionId = paymentOption.Id
            };
        }

        /// <summary>
        /// ProductRequestException is the exception type wrapped here. An empty result shows the
        /// product-error situation and is handed back, and Purchase then fails.
        /// </summary>
        private async Task<Maybe<IProduct>> GetProduct(string productId, bool isSubscription)
        {
            var product = await FuncEx.Try<IProduct, ProductRequestException>(
                    FuncEx.Make(() => _productStore.GetProductAsync(productId, isSubscription))
                )
                .Do()
                .ConfigureAwait(false);

            if (!product.HasValue)
            {
                Log.Warn("Get product error {0}", productId);
                await _situationsFacade.GetProductError().ConfigureAwait(false);
            }

            return product;
        }

        private async Task<Maybe<PurchaseTransactionDTO>> StartPurchase(StartPurchaseRequest request)
        {
            // Five exception types are wrapped around the server start call. An empty result shows
            // the server-transaction-start error and makes Purchase return Failed.
            var serverTransaction = await FuncEx.Try<PurchaseTransactionDTO, TaskCanceledException>(
                    FuncEx.Make(() => _apiService.StartPurchase(request))
                )
                .Try<PurchaseTransactionDTO, StartPaymentTransactionException>()
                .Try<PurchaseTransactionDTO, Solrivex.Network.ParseException>()
                .Try<PurchaseTransactionDTO, ServerException>()
                .Try<PurchaseTransactionDTO, NoInternetException>()
                .Do()
                .ConfigureAwait(false);

            if (!serverTransaction.HasValue)
            {
                Log.Warn("Start purchase error {0}", request.Source);
                await _situationsFacade.StartServerTransactionError().ConfigureAwait(false);
            }

            return serverTransaction;
        }

        private async Task<Maybe<IPaymentTransaction>> StartTransaction(IProduct product, bool isSubscription)
        {
            // The next resume event is ignored because it is set up before the native store
            // transaction starts.
            _lifeTimeEventsControl.IgnoreNextResume();

            // LogException wraps the manager call, so every exception is tracked in analytics and
            // rethrown before the PurchaseException wrapper sees it. A UserCanceledException
            // therefore reaches Purchase's catch only after being logged.
            var nativeTransaction = await FuncEx
                .Try<IPaymentTransaction, PurchaseException> (
                      FuncEx.Wrap(FuncEx.Make(() => _transactionManager.StartTransaction(product, isSubscription)), LogException)
                )
                .Do()
                .ConfigureAwait(false);

            if (!nativeTransaction.HasValue)
            {
                Log.Warn("Start transaction error {0}", product.ProductId);
                await _situationsFacade.StartPaymentTransactionError().ConfigureAwait(false);
            }

            return nativeTransaction;
        }

        /// <summary>
        /// The type parameter is named IPaymentTransaction, so inside this method that name refers
        /// to the generic parameter, not the interface.
        /// </summary>
        private async Task<IPaymentTransaction> LogException<IPaymentTransaction>(Func<Task<IPaymentTransaction>> taskFactory)
        {
            try
            {
                return await taskFactory().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Info("Purchase error", ex);
                // An exception with an inner exception produces an extra analytics event carrying
                // the inner type, message and stack trace. In that case OnException is raised
                // twice with the same exception.
                if (ex.InnerException != null)
                {
                    _analytics.TrackEvent(new FluentClientEvent("diagnostics", "native_transaction_result")
                                                                    .WithEventValue("UNHANDLED_EXCEPTION")
                                                                    .WithFeatureId(ex.InnerException.GetType().ToString())
                                                                    .WithSubfeature(ex.InnerException.Message)
                                                                    .WithInitiator(_currentServerTransaction?.TransactionId?.ToString())
                                                                    .WithAdditionalParams(ex.InnerException.StackTrace));
                    OnException(ex);
                }

                // The event value is "UNHANDLED_EXCEPTION" when an inner exception exists,
                // otherwise the outer exception's type name; the feature id is always the outer
                // message.
                _analytics.TrackEvent(new FluentClientEvent("diagnostics", "transaction_not_finished")
                                        .WithEventValue(ex.InnerException != null ? "UNHANDLED_EXCEPTION" : ex.GetType().ToString())
                                        .WithFeatureId(ex.Message)
                                        .WithInitiator(_currentServerTransaction?.TransactionId?.ToString()));
                OnException(ex);
                // The bare throw keeps the original stack trace and lets the caller's wrappers or
                // catch blocks decide the outcome.
                throw;
            }
        }
        
        /// <summary>
        /// Purchase passes product and serverTransactionId; recovery leaves both null, which is why
        /// every log line below guards product against null.
        /// </summary>
        private async Task<FinishPurchseResult> FinishPurchase(IPaymentTransaction transaction, IProduct product = null, long? serverTransactionId = null)
        {
            //for testing
            if (_clientProperties.Get<bool>("diagnostics.purchases.failFinishPurchase"))
            {
                Log.Warn("Fail finish purchase by client property {0}", product != null ? product.ProductId : string.Empty);
                await _situationsFacade.FinishServerTransactionError().ConfigureAwait(false);
                return new FinishPurchseResult() { Status = PaymentStatus.Failed };
            }

            // A pending transaction is not sent to the server and returns Failed. With the
            // fixRecovery flag on, it is finished on the native side anyway before the pending
            // popup.
            if (transaction.IsPending)
            {
                if (_clientProperties.Get<bool>("diagnostics.purchases.fixRecovery"))
                {
                    Log.Warn("Fix recovery {0}", product != null ? product.ProductId : string.Empty);
                    transaction.Finish();
                }

                Log.Warn("Transaction is pending {0}", product != null ? product.ProductId : string.Empty);
                await _situationsFacade.PendingTransactionPopup().ConfigureAwait(false);

                return new FinishPurchseResult() { Status = PaymentStatus.Failed };
            }

            // Currency fields come from the product and are null on recovery; the time zone is
            // formatted at the moment of sending.
            var finishPurchaseRequest = new FinishPurchaseRequest()
            {
                Session = _sessionHolder.SessionToken,
                LocalCurrencyCode = product?.LocalCurrencyCode,
                LocalCurrencyAmount = product?.LocalCurrencyAmount,
                TransactionId = serverTransactionId,
                Signature = transaction.Signature ?? null,
                PurchaseValidationInfo = transaction.ValidationInfo ?? null,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };

            Maybe<FinishedPurchaseDTO> finishedPurchase = null;
            try
            {
                // Two layers of wrapping: the inner chain covers five exception types around the
                // API call, and the outer layer adds RestartNeededException.
                // VerifyTransactionLaterException is handled separately by the catch below.
                finishedPurchase = await FuncEx.Try<FinishedPurchaseDTO, RestartNeededException>(
                        FuncEx.Try<FinishedPurchaseDTO, TaskCanceledException>(
                            FuncEx.Make(() => _apiService.FinishPurchase(finishPurchaseRequest))
                        )
                        .Try<FinishedPurchaseDTO, FinishPaymentTransactionException>()
                        .Try<FinishedPurchaseDTO, Solrivex.Network.ParseException>()
                        .Try<FinishedPurchaseDTO, ServerException>()
                        .Try<FinishedPurchaseDTO, NoInternetException>()
                    )
                    .Do()
                    .ConfigureAwait(false);
            }
            catch(VerifyTransactionLaterException)
            {
                // Both failure paths have the same shape: an optional native finish under
                // fixRecovery, a warning, the finish-error situation, and a Failed result.
                if (_clientProperties.Get<bool>("diagnostics.purchases.fixRecovery"))
                {
                    Log.Warn("Fix recovery {0}", product != null ? product.ProductId : string.Empty);
                    transaction.Finish();
                }

                Log.Warn("Finish purchase error {0}", product != null ? product.ProductId : string.Empty);
                await _situationsFacade.FinishServerTransactionError().ConfigureAwait(false);
                return new FinishPurchseResult() { Status = PaymentStatus.Failed };
            }

            if (!finishedPurchase.HasValue)
            {
                if (_clientProperties.Get<bool>("diagnostics.purchases.fixRecovery"))
                {
                    Log.Warn("Fix recovery {0}", product != null ? product.ProductId : string.Empty);
                    transaction.Finish();
                }

                Log.Warn("Finish purchase error {0}", product != null ? product.ProductId : string.Empty);
                await _situationsFacade.FinishServerTransactionError().ConfigureAwait(false);
                return new FinishPurchseResult() { Status = PaymentStatus.Failed };
            }

            // The native transaction is finished only after the server has confirmed the purchase.
            // On the failure paths above it stays unfinished in the transaction manager unless
            // fixRecovery is on.
            transaction.Finish();

            // Runs after the native finish, so an exception from the user-info update or the
            // completion popup leaves the native transaction already closed.
            Log.Info("Native transaction finished {0}", finishedPurchase.Value.PurchaseTransaction.ProductId);

            await _userInfo.UpdateUserInfoSafe(finishedPurchase.Value.User).ConfigureAwait(false);
            await _situationsFacade.PaymentCompleted(finishedPurchase.Value).ConfigureAwait(false);

            // The server's status string is mapped to PaymentStatus by matching enum descriptions,
            // so a server status maps to whichever member carries that description.
            return new FinishPurchseResult()
            {
                Status = EnumEx.GetValueFromDescription<PaymentStatus>(finishedPurchase.Value.PurchaseTransaction.Status),
                Purchase = finishedPurchase.Value
            };
        }

        /// <summary>
        /// No exception wrapping is applied here, so an API failure while cancelling propagates out
        /// of Purchase. Purchase ignores the returned status string.
        /// </summary>
        private async Task<string> CancelPurchase(long? serverTransactionId)
        {
            var cancelPurchase = new CancelPurchaseRequest()
            {
                Session = _sessionHolder.SessionToken,
                PurchaseTransactionId = serverTransactionId
            };

            var status = await _apiService.CancelPurchase(cancelPurchase).ConfigureAwait(false);
            return status;
        }

        public void Dispose()
        {
            // Deinitialize is started without being awaited, so Dispose returns before teardown
            // finishes and exceptions from that task are not observed here.
            Deinitialize();
        }
    }
}
