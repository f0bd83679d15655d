/*
 * Turns the dialog's two buttons into the result of its operation: close completes it with Cancel
 * and OK completes it with Ok. Handlers are attached in OnInitialize and detached in OnStop, so a
 * stopped controller no longer reacts to the view.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.Lobby.Lobby.Popups
{
    public class RemoveGameConfirmationController : OperationControllerBase<RemoveGameConfirmationOperation, RemoveGameConfirmationDialog>
    {
        public RemoveGameConfirmationController(RemoveGameConfirmationDialog view, RemoveGameConfirmationOperation operation)
            : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            View.CloseBtnClicked += ViewClosed;
            View.OkBtnClicked += OkClicked;
        }

        private void ViewClosed()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }

        private void OkClicked()
        {
            Operation.Complete(OkCancelResult.Ok);
        }

        protected override void OnStop()
        {
            View.CloseBtnClicked -= ViewClosed;
            View.OkBtnClicked -= OkClicked;
        }
    }
}
