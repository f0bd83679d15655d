/*
 * Runs the info popup, which returns no value. Pressing back closes it by completing with
 * VoidType.Value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.UI;
using Pulse;

namespace Solrivex.Features.BuzzerBooster
{
    public class BuzzerBoosterInfoPopupOperation : PopupOperation<BuzzerBoosterInfoPopupController, BuzzerBoosterInfoPopupView, VoidType>
    {
        public BuzzerBoosterInfoPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // No IsCompleted check is made here, unlike the boost-me popup, so each back press
            // calls Complete.
            Complete(VoidType.Value);
            return true;
        }
    }
}
