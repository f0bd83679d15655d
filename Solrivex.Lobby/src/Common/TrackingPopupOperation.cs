/*
 * Runs the tracking popup as an operation whose boolean result is the user's choice, with the back
 * key counting as declining.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Lobby.Common
{
    public class TrackingPopupOperation : PopupOperation<TrackingPopupController, TrackingPopupView, bool>
    {
        public TrackingPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The back key resolves the popup the same way as Close, with false.
            Complete(false);
            return true;
        }
    }
}
