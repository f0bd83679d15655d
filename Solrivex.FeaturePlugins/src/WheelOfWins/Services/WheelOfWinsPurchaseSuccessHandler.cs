/*
 * Handles a finished spin purchase on the normal path: it refreshes extra items, then reloads the
 * wheel state. Unlike the recovery handler, it plays no spin and sets no alternative option.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Common.Operations;
using Solrivex.Features.PaymentSituations.Services;

namespace Solrivex.FeaturePlugins.WheelOfWins.Services
{
    public class WheelOfWinsPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly IWheelOfWinsManager _featureManager;

        public WheelOfWinsPurchaseSuccessHandler(IContextHolder contextHolder, IWheelOfWinsManager featureManager)
        {
            _contextHolder = contextHolder;
            _featureManager = featureManager;
        }
        
        protected virtual string PaymentOptionType => "wheel_of_wins_spin";
        
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Virtual type name, compared with an exact, case-sensitive string match.
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == PaymentOptionType;
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);
        }
    }
}
