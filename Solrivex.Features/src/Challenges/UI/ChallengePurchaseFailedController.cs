/*
 * Shows a popup saying a challenge purchase failed. The operation opens the popup through its
 * controller and completes with no result in three cases: the back key is pressed, or the popup's
 * OK or close button is clicked. The controller subscribes to both button events on initialize and
 * removes the same handlers on stop.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class ChallengePurchaseFailedOperation : PopupOperation<ChallengePurchaseFailedController, ChallengePurchaseFailedPopup, VoidType>
    {
        public ChallengePurchaseFailedOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) { }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

    public class ChallengePurchaseFailedController : OperationControllerBase<ChallengePurchaseFailedOperation, ChallengePurchaseFailedPopup>
    {
        public ChallengePurchaseFailedController(ChallengePurchaseFailedPopup view, ChallengePurchaseFailedOperation operation) : base(view, operation)
        { }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.OkBtnClicked += OkClicked;
            // Close is wired to the same handler as OK, so both buttons end the operation the same
            // way.
            View.CloseBtnClicked += OkClicked;
        }

        protected override void OnStop()
        {
            // Unsubscribing here balances the subscriptions made in OnInitialize, so a stopped
            // controller no longer completes the operation on clicks.
            View.OkBtnClicked -= OkClicked;
            View.CloseBtnClicked -= OkClicked;
        }

        private void OkClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }

    public class ChallengePurchaseFailedPopup : SkipTransactionInProcessViewBase
    {
        public ChallengePurchaseFailedPopup(Pulse.Scene.Node root) : base(root) { }
    }
}
