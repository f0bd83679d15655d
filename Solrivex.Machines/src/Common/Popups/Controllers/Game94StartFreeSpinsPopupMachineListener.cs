/*
 * Forwards entry into the begin-free-spins popup state to the game 94 start popup controller's
 * ShowPopup, with the current and previous spin responses; no other state is handled here.
 */
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game94StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game94StartFreeSpinsPopupController _startFreeSpinsPopupController;
		
        public Game94StartFreeSpinsPopupMachineListener(ServiceContainer container, Game94StartFreeSpinsPopupController startFreeSpinsPopupController)
            : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
			// Does not call the base handler before forwarding.
			_startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
