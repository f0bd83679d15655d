/*
 * Popup operation for the prepurchase turbo win popup whose result is a bool: back completes it
 * with false if it is still open, and every back press is reported handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class ShowPrepurchaseTurboWinPopupOperation : PopupOperation<PrepurchaseTurboWinPopupController, PrepurchaseTurboWinPopup, bool>
	{
        public ShowPrepurchaseTurboWinPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
        
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(false);
            }
            return true;
        }
    }
}
