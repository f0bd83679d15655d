/*
 * Popup operation for the turbo win timer-end popup. The back key is routed to the controller's
 * close handler, which collects the result and completes the operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Machines.SlotMachine;

namespace Solrivex.Features.TurboWin
{
    public class ShowTimerEndTurboWinPopupOperation :
        PopupOperation<TimerEndTurboWinPopupController, TimerEndTurboWinPopup, VoidType>
    {
        private bool _handleBackPressed;

        public ShowTimerEndTurboWinPopupOperation(IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The flag lets repeated back presses trigger the close only once, and the check is
            // skipped after completion. True is returned either way, so the back key is always
            // consumed.
            if (!IsCompleted && !_handleBackPressed)
            {
                _handleBackPressed = true;
                Controller.OnCloseBtnClicked();
            }

            return true;
        }
    }
}
