/*
 * Handles a finished purchase of the level-up lotto game. It refreshes extra items through a child
 * operation of the root context, then re-fetches the challenge state so the manager reflects the
 * purchase. It matches the same item type as the recovery handler but neither plays the bonus nor
 * starts the purchase-successful operation.
 */
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.Services
{
    public class LevelUpChallengePurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;

        private readonly ILevelUpChallengeManager _levelUpChallengeManager;

        public LevelUpChallengePurchaseSuccessHandler(
            IContextHolder contextHolder,
            ILevelUpChallengeManager levelUpChallengeManager)
        {
            _contextHolder = contextHolder;
            _levelUpChallengeManager = levelUpChallengeManager;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_up_lotto_game";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);
            // Runs only after the extra-items operation has finished, because the awaits are
            // sequential.
            await _levelUpChallengeManager.Refresh().ConfigureAwait(false);
        }
    }
}
