/*
 * Popup operation for the adventure-complete screen, returning no value. Its back-key handler
 * mirrors the controller's close button when the popup is still open.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameCompleteAdventureOperation : PopupOperation<GoldAdventureGameCompleteAdventureController, GoldAdventureGameCompleteAdventureView, VoidType>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;

        public GoldAdventureGameCompleteAdventureOperation(IOperationContext context, IControllerFactory controllerFactory, IGoldAdventureGameClientEvents goldAdventureGameClientEvents)
            : base(context, controllerFactory)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
        }

        /// <summary>
        /// Completes the popup, reports Closed and starts the celebrate check without awaiting it.
        /// It returns true even when already completed, so the key is always consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!this.IsCompleted)
            {
                this.Complete(VoidType.Value);
                _goldAdventureGameClientEvents.CompeteAdventurePopup(GoldAdventureGamePopupValue.Closed);
                this.Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            return true;
        }
    }
}
