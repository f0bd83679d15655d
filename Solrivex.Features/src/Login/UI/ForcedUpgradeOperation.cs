/*
 * Popup operation for the forced upgrade screen, with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Features.Login.UI
{
    public class ForcedUpgradeOperation : PopupOperation<ForcedUpgradeController, ForcedUpgradeView, VoidType>
    {
        public ForcedUpgradeOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Returns false, unlike the other login popups, which complete themselves when back is
        /// pressed.
        /// </summary>
        public override bool HandleBackKey()
        {
            return false;
        }
    }
}
