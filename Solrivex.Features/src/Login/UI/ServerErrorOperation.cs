/*
 * Server error popup operation, with no result value; it is shown for server, parse and
 * missing-authorization failures during login.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.UI
{
    public class ServerErrorOperation : PopupOperation<ServerErrorController, ServerErrorView, VoidType>
    {
        public ServerErrorOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back completes the popup like the buttons do, and reports the key as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
