/*
 * Popup operation for the rounds map that handles the back key itself: it logs a Closed event,
 * completes with no result and returns true to consume the key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class RoundsMapOperation : PopupOperation<RoundsMapController,RoundsMapView, VoidType>
    {
        /// <summary>
        /// Used only by the back-key handler; the controller logs its own events.
        /// </summary>
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public RoundsMapOperation(IOperationContext context,
            IControllerFactory controllerFactory,
            IPlinkoClientEvents plinkoClientEvents) : base(context, controllerFactory)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        public override bool HandleBackKey()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.RoundsMap, PlinkoPopupValue.Closed, null);
            Complete(VoidType.Value);
            return true;
        }
    }
}
