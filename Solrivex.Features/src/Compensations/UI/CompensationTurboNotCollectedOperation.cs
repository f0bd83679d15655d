/*
 * Popup operation with no result value for the turbo-not-collected message; the back key completes
 * it the same way the buttons do and is reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationTurboNotCollectedOperation : PopupOperation<CompensationTurboNotCollectedController,
        CompensationTurboNotCollectedView, VoidType>
    {
        public CompensationTurboNotCollectedOperation(IOperationContext context,
            IControllerFactory controllerFactory)
            : base(context,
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
