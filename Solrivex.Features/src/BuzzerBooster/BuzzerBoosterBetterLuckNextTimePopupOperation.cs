/*
 * Popup operation for the better-luck-next-time popup. It completes with no value, and the back
 * key closes it at once without going through its controller.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.UI;
using JetBrains.Annotations;

namespace Solrivex.Features.BuzzerBooster
{
    [UsedImplicitly]
    public class BuzzerBoosterBetterLuckNextTimePopupOperation : PopupOperation<BuzzerBoosterBetterLuckNextTimePopupController, BuzzerBoosterBetterLuckNextTimePopupView, VoidType>
    {
        public BuzzerBoosterBetterLuckNextTimePopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Completing with VoidType.Value closes the popup at once. Returning true reports the back
        /// key as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
