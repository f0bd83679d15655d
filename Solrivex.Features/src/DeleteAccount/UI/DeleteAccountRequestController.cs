/*
 * Controls the first popup of the delete-account flow. OK completes the operation with Ok, while
 * No and Close complete it with Cancel. Each outcome is logged to analytics, and showing the popup
 * is logged after the handlers are wired. Both handlers return early once the operation is
 * completed, so later clicks or back presses neither log again nor try to set a second result.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountRequestController : OperationControllerBase<DeleteAccountRequestOperation, DeleteAccountRequestView>
    {
        private readonly IDeleteAccountClientEvents _clientEvents;

        public DeleteAccountRequestController(DeleteAccountRequestView view, DeleteAccountRequestOperation operation, IDeleteAccountClientEvents clientEvents) : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.okBtnClicked += act,
                                            act => View.okBtnClicked -= act, OnOkButtonClicked);

            SetupActionEventHandler(act => View.noBtnClicked += act,
                                            act => View.noBtnClicked -= act, OnCloseButtonClicked);

            SetupActionEventHandler(act => View.closeBtnClicked += act,
                                            act => View.closeBtnClicked -= act, OnCloseButtonClicked);

            _clientEvents.RequestPopup(DeleteAccountRequestPopupEventValue.Displayed);
        }

        private void OnOkButtonClicked()
        {
            if (Operation.IsCompleted)
                return;

            _clientEvents.RequestPopup(DeleteAccountRequestPopupEventValue.OkClicked);
            Operation.Complete(OkCancelResult.Ok);
        }

        /// <summary>
        /// Public so the operation's back-key handler can reuse it; cancelling through the back key
        /// is logged the same way as a Close click.
        /// </summary>
        public void OnCloseButtonClicked()
        {
            if (Operation.IsCompleted)
                return;

            _clientEvents.RequestPopup(DeleteAccountRequestPopupEventValue.CloseClicked);
            Operation.Complete(OkCancelResult.Cancel);    
        }
    }
}
