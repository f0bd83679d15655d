/*
 * Handles a finished purchase whose transaction item type is the side-bet currency. It first
 * awaits the side-bet initialization operation on the root context, and only then tries to start
 * the purchase-successful operation in the caller's context with the purchase data.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.FeaturePlugins.SideBet.Initialization;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.FeaturePlugins.SideBet.Services
{
    public class SideBetPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;

        public SideBetPurchaseSuccessHandler(IContextHolder contextHolder)
        {
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // A null purchase or null transaction makes the null-conditional chain yield null,
            // which never equals the string, so the result is false rather than an exception.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "side_bets_currency";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            await _contextHolder.RootContext.StartOperation<SideBetInitOperation>().ConfigureAwait(false);
            await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
        }
    }
}
