/*
 * Controls the popup shown after an account is deleted. It logs the display, then routes both OK
 * and Close to one handler. That handler logs the close and completes the operation with
 * VoidType.Value once.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountInformController : OperationControllerBase<DeleteAccountInformOperation, DeleteAccountInformView>
    {
        private readonly IDeleteAccountClientEvents _clientEvents;

        public DeleteAccountInformController(DeleteAccountInformView view, DeleteAccountInformOperation operation, IDeleteAccountClientEvents clientEvents) : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _clientEvents.InformPopup(DeleteAccountInformPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.okBtnClicked += act,
                                            act => View.okBtnClicked -= act, OnCloseButtonClicked);

            SetupActionEventHandler(act => View.closeBtnClicked += act,
                                            act => View.closeBtnClicked -= act, OnCloseButtonClicked);
        }

        /// <summary>
        /// Public so the operation's back-key handler can call it. The completion guard stops a
        /// second click from logging or completing again.
        /// </summary>
        public void OnCloseButtonClicked()
        {
            if (Operation.IsCompleted)
                return;

            _clientEvents.InformPopup(DeleteAccountInformPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
