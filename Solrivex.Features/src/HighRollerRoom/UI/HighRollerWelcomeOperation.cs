/*
 * Popup operation for the high roller welcome view that has no result value; the back key closes
 * it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using JetBrains.Annotations;
using ViewType = Solrivex.Features.HighRollerRoom.UI.HighRollerWelcomeView;
using ControllerType = Solrivex.Features.HighRollerRoom.UI.HighRollerWelcomeController;

namespace Solrivex.Features.HighRollerRoom.UI
{
    [UsedImplicitly]
    public class HighRollerWelcomeOperation : PopupOperation<ControllerType, ViewType, VoidType>
    {
        public HighRollerWelcomeOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Completion is guarded so that a repeated back press is ignored. Returns true on every
        /// press, so the key always counts as handled.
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
