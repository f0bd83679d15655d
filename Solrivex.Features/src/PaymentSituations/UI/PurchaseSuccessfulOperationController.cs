/*
 * Connects the purchase-success popup to its operation. Close completes the operation with Cancel.
 * Collect resumes balance updates and completes with Ok. OnStop resumes balance updates again and
 * unsubscribes both handlers, so updates are resumed on either exit path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class PurchaseSuccessfulOperationController : OperationControllerBase
        <PurchaseSuccessfulOperation, PurchaseSuccessfulOperationView>
    {
        private readonly IBalanceUpdater _balanceUpdater;

        public PurchaseSuccessfulOperationController(PurchaseSuccessfulOperationView view,
            PurchaseSuccessfulOperation operation, IBalanceUpdater balanceUpdater)
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
        }

        protected override void OnInitialize()
        {
            View.CloseBtnClicked += ViewClosed;
            View.CollectBtnClicked += CollectClicked;
        }

        private void ViewClosed()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }

        private void CollectClicked()
        {
            // ResumeUpdate also runs in OnStop, so after Collect it is called twice.
            _balanceUpdater.ResumeUpdate();
            Operation.Complete(OkCancelResult.Ok);
        }

        protected override void OnStop()
        {
            // Covers the close path, which does not resume balance updates itself.
            _balanceUpdater.ResumeUpdate();
            View.CloseBtnClicked -= ViewClosed;
            View.CollectBtnClicked -= CollectClicked;
        }
    }
}
