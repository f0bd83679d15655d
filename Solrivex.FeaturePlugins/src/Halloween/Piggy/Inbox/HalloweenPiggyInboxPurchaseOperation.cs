/*
 * Runs the real-money purchase of the Halloween piggy bank and returns its outcome. Under a
 * spinning section it reads the payment option from the Halloween state's headline piggy-bank info
 * and logs the purchase start to the Facebook logger. It performs the purchase inside a
 * payment-analytics scope, then completes with the payment status plus the piggy manager's
 * purchased rewards. HalloweenPiggyInboxController reads that result to decide whether to show the
 * break popup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Network.Api.Common.Dto;
using Facebook.Common;
using Analytics = Solrivex.Common.Analytics;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
    /// <summary>
    /// Outcome handed to the inbox controller, which checks Status for Completed and CollectedChips
    /// for a non-zero count.
    /// </summary>
    public class HalloweenPiggyInboxPurchaseResult
    {
        public PaymentStatus Status;
        public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
    }

    public class HalloweenPiggyInboxPurchaseOperation : AsyncOperationWithResultBase<HalloweenPiggyInboxPurchaseResult>
    {
        private readonly IHalloweenPiggyManager _piggyManager;
        private readonly IPaymentService _paymentService;
        private readonly IFbLogger _fbLogger;
        private readonly IAnalyticsService _analyticsService;

        public HalloweenPiggyInboxPurchaseOperation(
            IOperationContext context,
            IHalloweenPiggyManager piggyManager,
            IPaymentService paymentService,
            IFbLogger fbLogger,
            IAnalyticsService analyticsService)
            : base(context)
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
                // Requires the Halloween state and its headline piggy-bank info to be loaded. The
                // option's price and id go into the purchase-initiated log.
                var payment = _piggyManager.HalloweenManager.State.HeadlinePiggyBankInfo.PaymentOptionWrapper;
                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD", "halloween_piggy_bank_purchase", 
                    payment.PaymentOption.Id.ToString());

                PaymentStatus paymentResult = PaymentStatus.Failed;
                using (Context.ViewContext.SpinningSection())
                using (new HalloweenPiggyBankPaymentAnalytics(_paymentService, payment.PaymentOption, _analyticsService, _fbLogger))
                {
                    paymentResult = await _paymentService.Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id).ConfigureAwait(false);
                }

                var result = new HalloweenPiggyInboxPurchaseResult
                {
                    CollectedChips = _piggyManager.PurchasedRewards,
                    Status = paymentResult
                };
                Complete(result);
            }
        }

        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
