/*
 * Runs the piggy bank purchase and reports its outcome. It reads the payment option from the
 * headline piggy bank info and logs the purchase start to the Facebook logger. It buys through the
 * payment service inside spinning sections and a payment analytics scope. It completes with the
 * payment status and the manager's purchased rewards, and FinishExecution returns an already
 * finished task.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Facebook.Common;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    /// <summary>
    /// Result read by the inbox controller; CollectedChips is taken from the piggy manager after
    /// the payment, not from the payment call.
    /// </summary>
    public class XmasMagicPiggyInboxPurchaseResult
    {
        public PaymentStatus Status;
        public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
    }

    public class XmasMagicPiggyInboxPurchaseOperation :
        AsyncOperationWithResultBase<XmasMagicPiggyInboxPurchaseResult>
    {
        private readonly IXmasMagicPiggyManager _piggyManager;
        private readonly IPaymentService _paymentService;
        private readonly IFbLogger _fbLogger;
        private readonly IAnalyticsService _analyticsService;

        public XmasMagicPiggyInboxPurchaseOperation(IOperationContext context, IXmasMagicPiggyManager piggyManager,
            IPaymentService paymentService, IFbLogger fbLogger, IAnalyticsService analyticsService) :
            base(context)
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
                var payment = _piggyManager.XmasMagicManager.State.HeadlinePiggyBankInfo.PaymentOptionWrapper;

                _fbLogger.LogPurchaseInitiated(
                    payment.PaymentOption.Price,
                    "USD",
                    "halloween_piggy_bank_purchase",
                    payment.PaymentOption.Id.ToString());

                var paymentResult = PaymentStatus.Failed;

                using (Context.ViewContext.SpinningSection())
                {
                    // The analytics object is created before Purchase and disposed as soon as the
                    // call returns or throws.
                    using(new XmasMagicPiggyBankPaymentAnalytics(_paymentService, payment.PaymentOption, _analyticsService,
                        _fbLogger))
                    {
                        paymentResult = await _paymentService
                            .Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id)
                            .ConfigureAwait(false);
                    }
                }

                var opResult = new XmasMagicPiggyInboxPurchaseResult
                {
                    CollectedChips = _piggyManager.PurchasedRewards,
                    Status = paymentResult,
                };

                // If Purchase throws, Complete is never reached and the exception leaves
                // InternalExecute.
                Complete(opResult);
            }
        }

        protected override Task FinishExecution()
        {
            return Task.FromResult(0);
        }
    }
}
