/*
 * Handles a finished spin purchase on the recovery path. It refreshes extra items, then the wheel
 * state. When a state exists, it plays one spin and records the spin's coin gain as the purchase's
 * alternative option. Otherwise it records the first extra reward's amount. The purchase is then
 * handed to PurchaseSuccessfulOperation in the given context.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Common.Operations;
using Solrivex.Common.Flows;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;

namespace Solrivex.FeaturePlugins.WheelOfWins.Services
{
    public class WheelOfWinsPurchaseRecoveryHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly IWheelOfWinsManager _featureManager;

        public WheelOfWinsPurchaseRecoveryHandler(IContextHolder contextHolder, IWheelOfWinsManager featureManager)
        {
            _contextHolder = contextHolder;
            _featureManager = featureManager;
        }
        
        protected virtual string PaymentOptionType => "wheel_of_wins_spin";
        
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // An exact, case-sensitive string match on the purchase item type.
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == PaymentOptionType;
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes are awaited in order, so the spin below is played against the freshly
            // loaded state.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);
            WheelOfWinsStateDTO headlineState = _featureManager.State;
            if (headlineState != null)
            {
                // Null when the spin request fails, because the manager catches the error.
                WheelOfWinsRewardDTO bonusInfo = await _featureManager.PlayWheelOfWins().ConfigureAwait(false);
                
                finishedPurchase.AlternativeOption = new PaymentOptionDTO();
                // Uses the spin's balance delta when the spin succeeded. Otherwise it falls back
                // to the first extra reward, so with no spin and an extra reward of 500, EndValue
                // is 500. The fallback needs ExtraRewards to have a first entry with an Amount.
                finishedPurchase.AlternativeOption.EndValue = bonusInfo != null ? bonusInfo.UpdatedUser.BalanceDelta.GetValueOrDefault() : finishedPurchase.ExtraRewards[0].Amount.Value;
                finishedPurchase.AlternativeOption.Type = "coins";
            }
            else
            {
                // Without a state, no spin is played and the same extra-reward fallback is used.
                finishedPurchase.AlternativeOption = new PaymentOptionDTO();
                finishedPurchase.AlternativeOption.EndValue = finishedPurchase.ExtraRewards[0].Amount.Value;
                finishedPurchase.AlternativeOption.Type = "coins";
            }
            // The purchase, now carrying the prepared alternative option, is passed on to
            // PurchaseSuccessfulOperation.
            await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
        }
    }
}
