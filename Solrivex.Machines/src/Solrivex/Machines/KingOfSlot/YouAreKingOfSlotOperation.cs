/*
 * Popup operation with no result value for the congratulation view. The back key closes it with
 * VoidType.Value, like the buttons, and returns true to mark the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Machines.KingOfSlot
{
    public class YouAreKingOfSlotOperation : PopupOperation<YouAreKingOfSlotController, YouAreKingOfSlotView, VoidType>, IBackHandler
    {
        public YouAreKingOfSlotOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
