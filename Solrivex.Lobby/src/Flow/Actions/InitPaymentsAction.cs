/*
 * Initializes the payment service once per action instance and, from construction on, reports
 * purchase recovery results. The recovery handler is subscribed in the constructor, so it fires
 * whether or not Execute has run. It tracks analytics and Facebook purchase events and starts
 * follow-up operations on the root context.
 */
using System.Threading.Tasks;

using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Shared.Utils;

using MetroLog;
using Facebook.Common;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Features.UplayedFeatures;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("initialize_payments")]
    public class InitPaymentsAction : IFlowAction
    {
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analytics;
        private readonly IContextHolder _contextHolder;
        private readonly IFbLogger _fbLogger;
        private IExecutionEnvironment _environment;
        /// <summary>
        /// Set after the first successful initialization so that repeated executions of this
        /// instance do not initialize payments again; an exception leaves it false.
        /// </summary>
        private bool _executed = false;

        public InitPaymentsAction(IPaymentService paymentService, IAnalyticsService analytics, IContextHolder contextHolder, IFbLogger fbLogger)
        {
            _paymentService = paymentService;
            _analytics = analytics;
            _contextHolder = contextHolder;
            _fbLogger = fbLogger;

            _paymentService.OnRecoveryFinished += RecoveryFinished;
        }

        /// <summary>
        /// Failed and successful recoveries each send a generic Payments event and a purchase
        /// event, and other statuses send neither; every status reaches the unplayed-features
        /// update at the end.
        /// </summary>
        private void RecoveryFinished(TransactionStatus status, Network.Api.Payment.Dto.PurchaseTransactionDTO transaction)
        {
            if (status == TransactionStatus.Failed)
            {
                _analytics.TrackEvent("Payments", "Recovery_Failed",
                        transaction != null ? transaction.ProductId : "");
                TrackEvent(PurchaseValue.Fail, transaction);
            }
            else if (status == TransactionStatus.Success)
            {
                TrackEvent(PurchaseValue.Finished, transaction);
                _analytics.TrackEvent("Payments", "Recovery_Finished",
                    transaction != null ? transaction.ProductId : "");
                if (transaction != null)
                {
                    // A null cost is logged as 0 and a null feature ID as "0"; the currency is
                    // always passed as USD.
                    _fbLogger.LogPurchase(transaction.Cost.GetValueOrDefault(), "USD", transaction.Source, transaction.FeatureId.GetValueOrDefault().ToString());
                    if (transaction.PurchaseItemType == "piggy_bank_break")
                    {
                        // A piggy bank break completed through recovery also shows its
                        // collectibles.
                        _contextHolder.RootContext.StartOperation<PiggyBankShowCollectiblesOperation>();
                    }
                }
            }
            _contextHolder.RootContext.StartOperation<UpdateUnplayedFeaturesOperation>();
        }

        /// <summary>
        /// Starts from a placeholder event (-1 and empty strings) and, when a transaction exists,
        /// fills in the product, local currency and amount, using 0 for a missing amount.
        /// </summary>
        private void TrackEvent(PurchaseValue status, Network.Api.Payment.Dto.PurchaseTransactionDTO transaction)
        {
            var e = new PPPurchaseEvent(
                        status,
                        PaymentPageInitiator.Recovery.GetDescription(),
                        -1,
                        string.Empty,
                        string.Empty);

            if (transaction != null)
            {
                e = e.WithParams(transaction.ProductId, transaction.LocalCurrencyCode, transaction.LocalCurrencyAmount.HasValue ? transaction.LocalCurrencyAmount.Value : 0);
            }

            _analytics.TrackEvent(e);
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            _environment = environment;
            if (!_executed)
            {
                await _paymentService.Inititalize().ConfigureAwait(false);
                _executed = true;
            }
        }
    }
}
