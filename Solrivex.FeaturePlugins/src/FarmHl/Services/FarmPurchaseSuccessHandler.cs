/*
 * Handles completed purchases of farm cash: it recognizes them by purchase item type, then
 * refreshes extra items and after that the farm state.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Services
{
    public class FarmPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IFarmHlService _farmHlService;
        private readonly IContextHolder _contextHolder;

        public FarmPurchaseSuccessHandler(IFarmHlService farmHlService, IContextHolder contextHolder)
        {
            _farmHlService = farmHlService;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // A null purchase or transaction gives false instead of throwing.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "farm_of_fun_hl_cash";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Runs as a child of the root context, not the supplied one; the farm state is
            // refreshed only after this operation finishes.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _farmHlService.Refresh().ConfigureAwait(false);
        }
    }
}
