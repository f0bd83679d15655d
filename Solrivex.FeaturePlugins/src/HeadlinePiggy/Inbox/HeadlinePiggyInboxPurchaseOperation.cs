/*
 * Runs the piggy bank purchase as an async operation that produces a payment status plus collected
 * chips. Under a spinning section it reads the payment option from the manager's bank info and
 * logs a purchase-initiated event. It then calls the payment service inside a
 * HeadlinePiggyBankPaymentAnalytics scope. It completes with the payment status and the manager's
 * PurchasedRewards. FinishExecution does no further work.
 */
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    /// <summary>
    /// The inbox controller shows the break popup only when Status is Completed and CollectedChips
    /// is non-empty.
    /// </summary>
    public class HeadlinePiggyInboxPurchaseResult
    {
        public PaymentStatus Status;
        public System.Collections.Generic.List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
    }

    public class HeadlinePiggyInboxPurchaseOperation<TManager> : AsyncOperationWithResultBase<HeadlinePiggyInboxPurchaseResult>
        where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyManager<TManager> _piggyManager;
        private readonly IPaymentService _paymentService;
        private readonly IFbLogger _fbLogger;
        private readonly IAnalyticsService _analyticsService;
        private readonly IHeadlinePiggyClientEvents _piggyClientEvents;
        private readonly IHeadlinePiggyConstants<TManager> _piggyConstants;

        public HeadlinePiggyInboxPurchaseOperation(IOperationContext context,
            IHeadlinePiggyManager<TManager> piggyManager,
            IPaymentService paymentService,
            IFbLogger fbLogger,
            IAnalyticsService analyticsService,
            IHeadlinePiggyClientEvents piggyClientEvents,
            IHeadlinePiggyConstants<TManager> piggyConstants

            ) : base(context)
        {
            _piggyManager = piggyManager;
            _paymentService = paymentService;
            _fbLogger = fbLogger;
            _analyticsService = analyticsService;
            _piggyClientEvents = piggyClientEvents;
            _piggyConstants = piggyConstants;
        }

        protected override async Task InternalExecute()
        {
            using (Context.ViewContext.SpinningSection())
            {
                // HeadlinePiggyBankInfo must be set here, since PaymentOptionWrapper is read from
                // it without a null check.
                var payment = _piggyManager.HeadlinePiggyBankInfo.PaymentOptionWrapper;
                // Logs the price in USD with an event name built from the feature prefix. For
                // example, prefix "abc" gives "abc_piggy_bank_purchase". The option id is logged
                // as a string.
                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD", _piggyConstants.FeatureLogPrefix + "_piggy_bank_purchase", payment.PaymentOption.Id.ToString());
                var paymentResult = PaymentStatus.Failed;
                
                using (Context.ViewContext.SpinningSection())
                {
                    // The analytics object wraps only the Purchase call; its Dispose runs when the
                    // await finishes or throws.
                    using (new HeadlinePiggyBankPaymentAnalytics<TManager>(_paymentService, payment.PaymentOption, _analyticsService, _fbLogger, _piggyClientEvents, _piggyConstants))
                    {
                        // If Purchase throws, Complete is never reached and the exception leaves
                        // InternalExecute after both spinners and the analytics scope are
                        // disposed.
                        paymentResult = await _paymentService.Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id).ConfigureAwait(false);
                    }
                }

                var result = new HeadlinePiggyInboxPurchaseResult()
                {
                    CollectedChips = _piggyManager.PurchasedRewards,
                    Status = paymentResult
                };

                Complete(result);
            }
        }

         /// <summary>
         /// Nothing is left to do after Complete, so this returns an already finished task.
         /// </summary>
         protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
