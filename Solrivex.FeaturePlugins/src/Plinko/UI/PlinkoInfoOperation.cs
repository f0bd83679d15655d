/*
 * Owns the info popup and treats the back key like the close button: it reports Closed, completes
 * with VoidType.Value and returns true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoInfoOperation : PopupOperation<PlinkoInfoController, PlinkoInfoView, VoidType>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public PlinkoInfoOperation(IOperationContext context, IControllerFactory controllerFactory,
            IPlinkoClientEvents plinkoClientEvents) : base(context,
            controllerFactory)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }


        public override bool HandleBackKey()
        {
            // Sends the same Closed value as the controller's close handler, so both ways of
            // dismissing look the same in client events.
            _plinkoClientEvents.Popup(PlinkoPopup.Info, PlinkoPopupValue.Closed, null);
            Complete(VoidType.Value);
            return true;
        }
    }
}
