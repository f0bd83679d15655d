/*
 * Handles a finished purchase of the level-up lotto game. It first refreshes extra items and then
 * the challenge state. If a state exists, it plays the bonus and records the balance change as a
 * coins alternative option; if not, it records the first extra reward's amount. In both cases it
 * then hands the purchase to the purchase-successful operation in the given context.
 */
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Network.Api.Payment.Dto;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.LevelUpChallenge.Services
{
    public class LevelUpChallengePurchaseRecoveryHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;

        private readonly ILevelUpChallengeManager _levelUpChallengeManager;

        public LevelUpChallengePurchaseRecoveryHandler(
            IContextHolder contextHolder,
            ILevelUpChallengeManager levelUpChallengeManager)
        {
            _contextHolder = contextHolder;
            _levelUpChallengeManager = levelUpChallengeManager;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Matches on the purchase item type string, the same test the success handler uses.
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_up_lotto_game";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Awaited before the state refresh, so extra items are updated first.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);

            //Level up challenge refresh state to take it
            await _levelUpChallengeManager.Refresh().ConfigureAwait(false);
            var state = _levelUpChallengeManager.State;

            // Playing the bonus depends on a fresh state from the refresh just above; a null state
            // means nothing is left to play.
            if (state != null)
            {
                // PlayBonus also pushes the updated user to the user info holder. Its
                // BalanceDelta, 0 when missing, becomes the coin amount shown.
                var bonusInfo = await _levelUpChallengeManager.PlayBonus().ConfigureAwait(false);
                finishedPurchase.AlternativeOption = new PaymentOptionDTO();
                finishedPurchase.AlternativeOption.EndValue = bonusInfo.UpdatedUser.BalanceDelta.GetValueOrDefault();
                finishedPurchase.AlternativeOption.Type = "coins";
            }
            else
            {
                finishedPurchase.AlternativeOption = new PaymentOptionDTO();
                // Requires ExtraRewards to have at least one entry whose Amount has a value.
                finishedPurchase.AlternativeOption.EndValue = finishedPurchase.ExtraRewards[0].Amount.Value;
                finishedPurchase.AlternativeOption.Type = "coins";
            }

            //Start the PurchaseSuccessfulOperation
            await _contextHolder.RootContext
                .TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
        }
    }
}
