/*
 * Connection-lost popup operation, with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.UI
{
    public class NoInternetOperation : PopupOperation<NoInternetController, NoInternetView, VoidType>
    {
        public NoInternetOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back completes the popup like the buttons do, and returns true to report the key as
        /// handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
