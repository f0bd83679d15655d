/*
 * Handles finished purchases of the Valdaria purchase type in three awaited steps, in this order.
 * First the extra items are refreshed in a child operation of the root context. Then the bingo
 * state is reloaded so that newly granted draws are reported. Finally the purchase success
 * operation is tried in the caller's context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Payment.Dto;
using static Solrivex.Common.Flows.ExecutionHelpers;

namespace Solrivex.FeaturePlugins.Valdaria.Services
{
    /// <summary>
    /// Handles finished purchases of draws: the extra items and the bingo state are refreshed, then
    /// the common success popup is shown.
    /// </summary>
    public class ValdariaPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IValdariaManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public ValdariaPurchaseSuccessHandler(IValdariaManager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
            => finishedPurchase?.PurchaseTransaction?.PurchaseItemType == ValdariaConstants.PurchaseType;

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            // The result is not checked, so the success step runs whether or not the draw count
            // grew.
            await _featureManager.RefreshDraws().ConfigureAwait(false);
            await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
        }
    }
}
