/*
 * Runs the payment error popup. The back key completes it the same way as OK, and returning true
 * marks the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
    public class PaymentSomethingWrongPopupOperation : PopupOperation<PaymentSomethingWrongPopupController, PaymentSomethingWrongPopupView, VoidType>
    {
        public PaymentSomethingWrongPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
