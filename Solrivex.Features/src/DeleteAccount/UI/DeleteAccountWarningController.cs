/*
 * Controls the warning popup, which is the second step of the delete-account flow. OK completes
 * with Ok, while No and Close complete with Cancel. Each choice and the popup display are logged
 * to analytics. The context holder passed to the constructor is not stored. Both handlers check
 * whether the operation is already completed, so repeated clicks or a back press after a choice
 * have no effect.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountWarningController : OperationControllerBase<DeleteAccountWarningOperation, DeleteAccountWarningView>
    {
        private readonly IDeleteAccountClientEvents _clientEvents;

        public DeleteAccountWarningController(DeleteAccountWarningView view, DeleteAccountWarningOperation operation, IDeleteAccountClientEvents clientEvents,
            IContextHolder contextHolder) : base(view, operation)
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

            _clientEvents.WarningPopup(DeleteAccountWarningPopupEventValue.Displayed);
        }

        private void OnOkButtonClicked()
        {
            if (Operation.IsCompleted)
                return;

            _clientEvents.WarningPopup(DeleteAccountWarningPopupEventValue.OkClicked);
            Operation.Complete(OkCancelResult.Ok);
        }

        /// <summary>
        /// Public so the operation's back key can trigger the same logged cancellation as the No
        /// and Close buttons.
        /// </summary>
        public void OnCloseButtonClicked()
        {
            if (Operation.IsCompleted)
                return;

            _clientEvents.WarningPopup(DeleteAccountWarningPopupEventValue.CloseClicked);
            Operation.Complete(OkCancelResult.Cancel);
        }
    }
}
