/*
 * A popup with no result value that tells the user storage is insufficient. The back key, OK and
 * close all complete it with VoidType.Value, so every way out ends it the same way.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Lobby
{
    public class NotEnoughStoragePopup : PopupOperation<NotEnoughStorageController, NotEnoughStorageView, VoidType>
    {
        public NotEnoughStoragePopup(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
        /// <summary>
        /// Completes the popup and returns true to report that the back key was dealt with here.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

    public class NotEnoughStorageController : OperationControllerBase<NotEnoughStoragePopup, NotEnoughStorageView>
    {
        public NotEnoughStorageController(NotEnoughStorageView view, NotEnoughStoragePopup operation) : base(view, operation)
        {
        }

        /// <summary>
        /// OK and close share one handler because the popup only informs and offers no choice.
        /// </summary>
        protected override void OnInitialize()
        {
            View.OkBtnClicked += OkClicked;
            View.CloseBtnClicked += OkClicked;
        }

        /// <summary>
        /// Detaches exactly the handlers attached in OnInitialize.
        /// </summary>
        protected override void OnStop()
        {
            View.OkBtnClicked -= OkClicked;
            View.CloseBtnClicked -= OkClicked;
        }

        private void OkClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
