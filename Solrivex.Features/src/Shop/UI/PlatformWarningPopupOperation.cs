/*
 * Runs the platform warning popup as an operation with no result value, and lets the back key
 * close it.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
    public class PlatformWarningPopupOperation : PopupOperation<PlatformWarningPopupController, PlatformWarningPopupView, VoidType>
    {
        public PlatformWarningPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {}

        /// <summary>
        /// Completes with VoidType.Value, the same result the close and OK buttons give, then
        /// returns true.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
