/*
 * Connects a popup view's OK and close buttons to its payment operation, and both buttons complete
 * it with VoidType.Value, so callers cannot tell the two apart.
 */
using Solrivex.Common.Controllers;

namespace SlotTestEngine
{
    public class PaymentPopupController<T> : OperationControllerBase<PaymentPopupOperation<T>, T> where T : Pulse.Scene.Node, IOkCloseView
    {
        public PaymentPopupController(T view, PaymentPopupOperation<T> operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            View.OkBtnClicked += OnOk;
            View.CloseBtnClicked += OnCancel;
        }

        /// <summary>
        /// Removes the handlers added in OnInitialize, so later clicks no longer complete the
        /// operation.
        /// </summary>
        protected override void OnStop()
        {
            View.OkBtnClicked -= OnOk;
            View.CloseBtnClicked -= OnCancel;
        }

        private void OnOk()
        {
            Operation.Complete(Solrivex.Common.Util.VoidType.Value);
        }

        private void OnCancel()
        {
            Operation.Complete(Solrivex.Common.Util.VoidType.Value);
        }
    }

}
