/*
 * A payment success handler for experience booster purchases. ShouldHandleTransaction selects
 * purchases by item type. HandleTransaction then refreshes the balance and starts
 * UpdateXpBoosterInfoOperation on the root context, running both together and finishing when both
 * complete.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.DoubleXP.Services
{
    public class ExperienceBoosterSuccessHandler : IPaymentSuccessHandler
    {
        private readonly Solrivex.Common.Services.IBalanceRefreshService _balanceRefreshService;
        private readonly IContextHolder _contextHolder;

        public ExperienceBoosterSuccessHandler(
            Solrivex.Common.Services.IBalanceRefreshService balanceRefreshService,
            IContextHolder contextHolder)
        {
            _balanceRefreshService = balanceRefreshService;
            _contextHolder = contextHolder;
        }
        
        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both tasks run at once and are awaited together. If either one faults, the awaited
            // WhenAll throws. The purchase and context arguments are not used.
            await Task.WhenAll(_balanceRefreshService.RefreshBalance(),
                    _contextHolder.RootContext.StartOperation<UpdateXpBoosterInfoOperation>())
                .ConfigureAwait(false);
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Only purchases whose item type equals BoosterPurchaseSource are handled. Other
            // purchase types are left to other handlers.
            return finishedPurchase.PurchaseTransaction.PurchaseItemType ==
                   ExperienceBoosterConstants.BoosterPurchaseSource;
        }
    }
}
