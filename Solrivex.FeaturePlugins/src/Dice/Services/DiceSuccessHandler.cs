/*
 * Handles successful purchases whose item type is "ice_dice_booster" or "ice_dice_dice"; a null
 * purchase or transaction is not handled. It refreshes extra items, reloads the dice state through
 * the manager, then starts the purchase-successful operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.FeaturePlugins.Dice.Services
{
    // ReSharper disable once UnusedMember.Global, used from client
    public class DiceSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly IDiceManager _featureManager;

        public DiceSuccessHandler(IContextHolder contextHolder, IDiceManager featureManager)
        {
            _contextHolder = contextHolder;
            _featureManager = featureManager;
        }

        /// <inheritdoc />
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase) =>
            finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "ice_dice_booster"
            || finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "ice_dice_dice";

        /// <inheritdoc />
        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Each step is awaited before the next, so the success operation starts after the dice
            // state has been refreshed.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            // Refresh catches its own failures, so a failed refresh does not stop the success
            // operation.
            await _featureManager.Refresh().ConfigureAwait(false);
            // The helper is given both the root context and this handler's context.
            await ExecutionHelpers.TryStartInContext<PurchaseSuccessfulOperation>(_contextHolder.RootContext, context, finishedPurchase).ConfigureAwait(false);
        }
        
    }
}
