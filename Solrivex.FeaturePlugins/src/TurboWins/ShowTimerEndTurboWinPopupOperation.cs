/*
 * Popup operation for the timer-end turbo win popup where back runs the controller's close
 * handler, which collects the booster before completing, instead of completing the operation
 * directly.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class ShowTimerEndTurboWinPopupOperation : PopupOperation<TimerEndTurboWinPopupController, TimerEndTurboWinPopup, VoidType>
	{
        /// <summary>
        /// Set on the first back press, so later presses no longer call the close handler.
        /// </summary>
        private bool _handleBackPressed = false;

        public ShowTimerEndTurboWinPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
        
        public override bool HandleBackKey()
        {
            if (!IsCompleted && !_handleBackPressed)
            {
                _handleBackPressed = true;
                Controller.OnCloseBtnClicked();
            }
            return true;
        }
    }
}
