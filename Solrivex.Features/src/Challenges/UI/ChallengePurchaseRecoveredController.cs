/*
 * Shows a recovered-purchase popup and resolves its operation with an OkCancelResult. The
 * controller wires the view's OK and close buttons in OnInitialize and removes them in OnStop, so
 * clicks complete the operation only between those calls. The back key, handled by the operation
 * itself, resolves the same way as the close button.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class ChallengePurchaseRecoveredOperation : PopupOperation<ChallengePurchaseRecoveredController, ChallengePurchaseRecoveredPopup, OkCancelResult>
    {
        public ChallengePurchaseRecoveredOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) { }

        /// <summary>
        /// Back key counts as Cancel, like the close button.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(OkCancelResult.Cancel);
            // Returning true marks the back key as consumed.
            return true;
        }
    }

    public class ChallengePurchaseRecoveredController : OperationControllerBase<ChallengePurchaseRecoveredOperation, ChallengePurchaseRecoveredPopup>
    {
        public ChallengePurchaseRecoveredController(ChallengePurchaseRecoveredPopup view, ChallengePurchaseRecoveredOperation operation) : base(view, operation)
        { }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.OkBtnClicked += OkClicked;
            // Close maps to Cancel, so callers can tell dismissal apart from OK.
            View.CloseBtnClicked += CancelClicked;
        }

        /// <summary>
        /// Detaches exactly the handlers added in OnInitialize, so a stopped controller can no
        /// longer complete the operation.
        /// </summary>
        protected override void OnStop()
        {
            View.OkBtnClicked -= OkClicked;
            View.CloseBtnClicked -= CancelClicked;
        }

        private void CancelClicked()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }

        private void OkClicked()
        {
            // Only the OK button yields Ok; both other exits yield Cancel.
            Operation.Complete(OkCancelResult.Ok);
        }
    }

    public class ChallengePurchaseRecoveredPopup : SuccessSkipStepViewBase
    {
        public ChallengePurchaseRecoveredPopup(Pulse.Scene.Node root) : base(root) { }
    }
}
