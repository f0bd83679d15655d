/*
 * Popup operation hosting the info controller; it also closes the popup on the back key,
 * completing it at most once and logging Closed.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameInfoPopupOperation : PopupOperation<GoldAdventureGameInfoPopupController,GoldAdventureGameInfoPopupView,VoidType>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;

        public GoldAdventureGameInfoPopupOperation(IOperationContext context, IControllerFactory controllerFactory,
            IGoldAdventureGameClientEvents goldAdventureGameClientEvents) : base(context, controllerFactory)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
        }

        public override bool HandleBackKey()
        {
            // The guard stops a second completion and a duplicate Closed event when back is
            // pressed after the popup has already closed.
            if (IsCompleted == false)
            {
                Complete(VoidType.Value);
                _goldAdventureGameClientEvents.InfoPopup(GoldAdventureGamePopupValue.Closed);
            }
            // True in both branches, including after completion.
            return true;
        }
    }
}
