/*
 * Popup operation for payment popups. Pressing back completes it just as OK or close do, and
 * returning true reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class PaymentPopupOperation<T> : PopupOperation<PaymentPopupController<T>, T, VoidType>
        where T : Pulse.Scene.Node, IOkCloseWithSupportView
    {
        public PaymentPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context,
            controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
