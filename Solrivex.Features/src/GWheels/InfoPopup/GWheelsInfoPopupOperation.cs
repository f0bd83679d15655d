/*
 * Info popup operation that carries no result value; the back key ends it the same way the buttons
 * do.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.GWheels.InfoPopup
{
    public class GWheelsInfoPopupOperation :
        PopupOperation<GWheelsInfoPopupController, GWheelsInfoPopupView, VoidType>
    {
        public GWheelsInfoPopupOperation(IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The guard stops a repeated press from completing twice, and returning true marks the
            // key as handled either way.
            if (IsCompleted == false)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
