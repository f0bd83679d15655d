/*
 * Controller for the rounds map popup. It logs a Displayed event when initialized, and on the
 * close button it logs Closed and completes the operation with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class RoundsMapController : OperationControllerBase<RoundsMapOperation,RoundsMapView>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public RoundsMapController(RoundsMapView view, 
            RoundsMapOperation operation, 
            IPlinkoClientEvents plinkoClientEvents) : base(view, operation)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _plinkoClientEvents.Popup(PlinkoPopup.RoundsMap, PlinkoPopupValue.Displayed, null);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
        }
        
        private void CloseClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.RoundsMap, PlinkoPopupValue.Closed, null);
            // VoidType.Value fills the operation's VoidType result, which carries no data.
            Operation.Complete(VoidType.Value);
        }
    }
}
