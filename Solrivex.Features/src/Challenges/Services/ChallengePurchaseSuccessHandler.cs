/*
 * Handles finished purchases whose transaction source is the challenge step-skip value. It starts
 * a ChallengePurchaseRecoveredOperation, either in the caller's operation context or, when none is
 * given, as a child of the root context. Only if that operation has completed with Ok does it ask
 * the flow coordinator to refresh and show challenges.
 */
using System.Threading.Tasks;
using Solrivex.Features.Challenges.UI;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Challenges.Util;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Challenges.Services
{
    public class ChallengePurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly IFlowCoordinator _flowCoordinator;

        public ChallengePurchaseSuccessHandler(IContextHolder contextHolder, IFlowCoordinator flowCoordinator)
        {
            _contextHolder = contextHolder;
            _flowCoordinator = flowCoordinator;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Exact, case-sensitive comparison of the transaction source, so any other source
            // returns false.
            return finishedPurchase.PurchaseTransaction.Source == "challenge_skip_step";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // A null context falls back to the root context, so the operation always gets a
            // parent.
            var operation = context != null
                ? await context.StartOperation<ChallengePurchaseRecoveredOperation>().ConfigureAwait(false)
                : await _contextHolder.RootContext.StartChildOperation<ChallengePurchaseRecoveredOperation>().ConfigureAwait(false);

            // The && short-circuit means Result is read only once the operation reports
            // IsCompleted, so it does not block on an unfinished task. A Cancel result or an
            // incomplete operation skips the refresh.
            if (operation.IsCompleted && operation.ResultTask.Result == OkCancelResult.Ok)
            {
                _flowCoordinator.RefreshAndShowChallenges(true);
            }
        }
    }
}
