/*
 * Runs the two-page Plinko info popup. It reports the popup as displayed on initialization, then
 * turns the view's next, back and close clicks into client events. Next and back switch the view
 * between pages 0 and 1. Close reports Closed and completes the owning operation with
 * VoidType.Value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
	public class PlinkoInfoController : OperationControllerBase<PlinkoInfoOperation, PlinkoInfoView>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public PlinkoInfoController(PlinkoInfoView view, PlinkoInfoOperation operation, IPlinkoClientEvents plinkoClientEvents) 
            : base(view, operation)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Sent before any handler is wired, so Displayed precedes every click event.
            _plinkoClientEvents.Popup(PlinkoPopup.Info, PlinkoPopupValue.Displayed, null);

            // Handlers are not one-shot, and they are removed when the controller goes away.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked, once: false);
            SetupActionEventHandler(act => View.backClicked += act, act => View.backClicked -= act, BackClicked, once: false);
            SetupActionEventHandler(act => View.nextClicked += act, act => View.nextClicked -= act, NextClicked, once: false);
        }

        private void NextClicked()
        {
            // Each click is reported before the page changes, and the page method is called
            // without checking the current page.
            _plinkoClientEvents.Popup(PlinkoPopup.Info, PlinkoPopupValue.Next, null);
            View.page_page_0_1();
        }

        private void BackClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.Info, PlinkoPopupValue.Back, null);
            View.page_page_1_0();
        }

        private void CloseClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.Info, PlinkoPopupValue.Closed, null);
            // The popup carries no result, hence VoidType.Value.
            Operation.Complete(VoidType.Value);
        }
    }
}
