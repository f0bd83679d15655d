/*
 * Handles finished purchases whose item type is "contest_booster". It raises the contest booster
 * purchased notification, then starts PurchaseSuccessfulOperation in the root context with the
 * purchase.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Contests.Services
{
    public class ContestBoostersPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly IContextHolder _contextHolder;

        public ContestBoostersPurchaseSuccessHandler(
            IContestEventsNotifier contestEventsNotifier,
            IContextHolder contextHolder
        )
        {
            _contestEventsNotifier = contestEventsNotifier;
            _contextHolder = contextHolder;
        }

        /// <summary>
        /// Exact, case-sensitive comparison; other item types are left for other payment success
        /// handlers.
        /// </summary>
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase) =>
            finishedPurchase.PurchaseTransaction.PurchaseItemType == "contest_booster";

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            _contestEventsNotifier.OnContestBoosterPurchased();
            // Listeners are notified before the operation is started and awaited.
            await ExecutionHelpers.TryStartInContext<PurchaseSuccessfulOperation>(_contextHolder.RootContext, context,
                finishedPurchase).ConfigureAwait(false);
        }
    }
}
