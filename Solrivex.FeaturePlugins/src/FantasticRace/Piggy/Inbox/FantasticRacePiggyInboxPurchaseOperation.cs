/*
 * Runs the piggy bank purchase and reports its outcome. Inside a spinning section it reads the
 * payment option wrapper from the piggy manager's current info and logs the purchase start through
 * _fbLogger. It then calls the payment service inside a payment analytics scope. It completes with
 * the payment status plus the manager's purchased rewards, which the piggy inbox controller awaits
 * to decide whether to show the break popup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.Network.Api.Common.Dto;
using Facebook.Common;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    /// <summary>
    /// Result handed back to the caller: the payment status and the rewards list read after the
    /// payment.
    /// </summary>
    public class FantasticRacePiggyInboxPurchaseResult
    {
        public PaymentStatus Status;

        public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
    }

    public class FantasticRacePiggyInboxPurchaseOperation : AsyncOperationWithResultBase<FantasticRacePiggyInboxPurchaseResult>
    {
        private readonly IFantasticRacePiggyManager _piggyManager;
        private readonly IPaymentService _paymentService;
        private readonly IFbLogger _fbLogger;
        private readonly IAnalyticsService _analyticsService;

        public FantasticRacePiggyInboxPurchaseOperation(IOperationContext context,
            IFantasticRacePiggyManager piggyManager,
            IPaymentService paymentService, IFbLogger fbLogger, IAnalyticsService analyticsService) : base(context)
        {
            _piggyManager = piggyManager;
            _paymentService = paymentService;
            _fbLogger = fbLogger;
            _analyticsService = analyticsService;
        }

        protected override async Task InternalExecute()
        {
            using (Context.ViewContext.SpinningSection())
            {
                // Requires a non-null PiggyBankInfo with a PaymentOptionWrapper when the operation
                // runs.
                var payment = _piggyManager.PiggyBankInfo.PaymentOptionWrapper;

                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD","fantastic_race_piggy_bank_purchase", payment.PaymentOption.Id.ToString());

                var paymentResult = PaymentStatus.Failed;
                using (Context.ViewContext.SpinningSection())
                {
                    // The analytics object wraps only the purchase call and is disposed as soon as
                    // the call returns or throws.
                    using (new FantasticRacePiggyBankPaymentAnalytics(_paymentService, payment.PaymentOption, _analyticsService, _fbLogger))
                    {
                        paymentResult = await _paymentService
                            .Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id).ConfigureAwait(false);
                    }
                }
                // PurchasedRewards is read whatever the status; the caller checks Status before
                // using the list.
                var result = new FantasticRacePiggyInboxPurchaseResult
                {
                    CollectedChips = _piggyManager.PurchasedRewards,
                    Status = paymentResult,
                };
                Complete(result);
            }
        }

        /// <summary>
        /// Completes immediately; no further work follows the result.
        /// </summary>
        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
