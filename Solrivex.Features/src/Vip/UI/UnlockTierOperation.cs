/*
 * Popup operation for the tier-unlock view that yields an OkCancelResult. The back key mirrors the
 * close buttons: unless already completed, it completes Ok after a purchase and Cancel otherwise,
 * and tracks cancellation once. The key is always reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Vip.ClientEvents;

namespace Solrivex.Features.Vip.UI
{
    public class UnlockTierOperation : PopupOperation<UnlockTierController, UnlockTierView, OkCancelResult>
    {
        public UnlockTierOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(Controller.Purchased ? OkCancelResult.Ok : OkCancelResult.Cancel);
                if (!Controller.Purchased)
                    Controller.TrackPopupResult(UnlockPopupEventValue.Cancelled);
            }

            return true;
        }
    }
}
