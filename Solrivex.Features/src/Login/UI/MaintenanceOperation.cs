/*
 * Maintenance popup operation, with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.UI
{
    public class MaintenanceOperation : PopupOperation<MaintenanceController, MaintenanceView, VoidType>
    {
        public MaintenanceOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back completes the popup the same way the buttons do, and returns true to report the key
        /// as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
