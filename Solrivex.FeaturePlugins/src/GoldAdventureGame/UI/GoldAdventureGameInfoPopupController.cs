/*
 * Controller for the info popup: it wires the close button and shows the view on initialize, logs
 * Displayed on start, and on close logs Closed and completes the operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameInfoPopupController : OperationControllerBase<GoldAdventureGameInfoPopupOperation,GoldAdventureGameInfoPopupView>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;

        public GoldAdventureGameInfoPopupController(GoldAdventureGameInfoPopupView view, GoldAdventureGameInfoPopupOperation operation,
            IGoldAdventureGameClientEvents goldAdventureGameClientEvents) : base(view, operation)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Both the subscribe and unsubscribe delegates are passed along with the handler.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseBtnClicked);

            View.Modes_show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            _goldAdventureGameClientEvents.InfoPopup(GoldAdventureGamePopupValue.Displayed);
        }


        private void OnCloseBtnClicked()
        {
            // The event is sent before completion, matching the back-key path in the operation.
            _goldAdventureGameClientEvents.InfoPopup(GoldAdventureGamePopupValue.Closed);
            // VoidType.Value is the result because the popup returns no value.
            Operation.Complete(VoidType.Value);
        }
    }
}
