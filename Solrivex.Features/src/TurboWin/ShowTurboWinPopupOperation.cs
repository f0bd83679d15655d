/*
 * Shows the turbo-win info popup with no result value. The back key completes it once if it is
 * still open, and the method returns true in every case.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.TurboWin
{
    public class ShowTurboWinPopupOperation : PopupOperation<InfoPopupController, TurboInfoViewBase, VoidType>
    {
        public ShowTurboWinPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {

        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
