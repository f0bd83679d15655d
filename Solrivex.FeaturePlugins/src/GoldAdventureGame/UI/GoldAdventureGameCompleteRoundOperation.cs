/*
 * Popup operation for the round-complete screen, returning no value. Its back-key handler closes
 * it the same way the start button does.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameCompleteRoundOperation : PopupOperation<GoldAdventureGameCompleteRoundController, GoldAdventureGameCompleteRoundView, VoidType>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;

        public GoldAdventureGameCompleteRoundOperation(IOperationContext context, IControllerFactory controllerFactory, IGoldAdventureGameClientEvents goldAdventureGameClientEvents)
            : base(context, controllerFactory)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
        }

        /// <summary>
        /// Completes the popup and reports Closed only if it is still open. It returns true in both
        /// cases, so the key is always consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!this.IsCompleted)
            {
                this.Complete(VoidType.Value);
                _goldAdventureGameClientEvents.CompeteRoundPopup(GoldAdventureGamePopupValue.Closed);
            }
            return true;
        }
    }
}
