/*
 * Completes the "something went wrong" payment popup when OK is pressed. The popup's operation is
 * finished with an empty VoidType result.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
    public class PaymentSomethingWrongPopupController: OperationControllerBase<PaymentSomethingWrongPopupOperation, PaymentSomethingWrongPopupView>
    {
        public PaymentSomethingWrongPopupController(PaymentSomethingWrongPopupView view, PaymentSomethingWrongPopupOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            // Passing both the subscribe and the unsubscribe lambdas lets the base class detach
            // OkClicked from the view's event.
            SetupActionEventHandler(
                action => View.okBtnClicked += action,
                action => View.okBtnClicked -= action,
                OkClicked);
        }

        private void OkClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
