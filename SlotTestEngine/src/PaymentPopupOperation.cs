/*
 * Defines a payment popup operation that completes with VoidType and also reacts to the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse.Scene;

namespace SlotTestEngine
{
    public class PaymentPopupOperation<T> : PopupOperation<PaymentPopupController<T>, T, VoidType>, IBackHandler where T : Node, IOkCloseView
    {

        public PaymentPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key completes the operation the same way the OK and close buttons do, and
        /// returning true marks the key as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

}
