/*
 * Popup operation for the high roller congratulations view that has no result value; the back key
 * closes it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using JetBrains.Annotations;
using ViewType = Solrivex.Features.HighRollerRoom.UI.HighRollerCongratsView;
using ControllerType = Solrivex.Features.HighRollerRoom.UI.HighRollerCongratsController;

namespace Solrivex.Features.HighRollerRoom.UI
{
    [UsedImplicitly]
    public class HighRollerCongratsOperation : PopupOperation<ControllerType, ViewType, VoidType>
    {
        public HighRollerCongratsOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Completes only if not already completed, so repeated presses are ignored. Returns true
        /// on every press, so the key always counts as handled.
        /// </summary>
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
