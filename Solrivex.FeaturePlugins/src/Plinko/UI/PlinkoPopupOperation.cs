/*
 * Main Plinko popup operation, where a back-key press closes the popup and reports the close.
 */
using Solrivex.Common.Util;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    [SuspendAll]
    public class PlinkoPopupOperation : PopupOperation<PlinkoPopupController, PlinkoPopupView, VoidType>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public PlinkoPopupOperation(IOperationContext context, IControllerFactory controllerFactory, IPlinkoClientEvents plinkoClientEvents )
                                                : base(context, controllerFactory)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        public override bool HandleBackKey()
        {
            // Skipped while the view blocks input or after completion, so the close event and
            // CelebrateWithFriendsIfNeeded run at most once. The popup completes before the
            // controller is asked to celebrate, and true is returned in every case.
            if (!View.BlockEvents && !IsCompleted)
            {
                _plinkoClientEvents.Popup(PlinkoPopup.Main, PlinkoPopupValue.Closed);
                this.Complete(VoidType.Value);
                Controller.CelebrateWithFriendsIfNeeded();
            }
            return true;
        }
    }
}
