/*
 * Popup operation for the end-of-campaign screen, returning no value. Its back-key handler closes
 * the popup the same way the close button does.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameEndPopupOperation : PopupOperation<GoldAdventureGameEndPopupController, GoldAdventureGameEndPopupView, VoidType>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;

        public GoldAdventureGameEndPopupOperation(IOperationContext context, IControllerFactory controllerFactory,
            IGoldAdventureGameClientEvents goldAdventureGameClientEvents)
            : base(context, controllerFactory)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
        }

        /// <summary>
        /// Completes the popup and reports Closed only when it is still open. It always returns
        /// true, so the back key is consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!this.IsCompleted)
            {
                this.Complete(VoidType.Value);
                _goldAdventureGameClientEvents.EndCrmPopup(GoldAdventureGamePopupValue.Closed);
            }
            return true;
        }
    }
}
