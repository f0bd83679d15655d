/*
 * Connects the game state machine to the Game111 start free spins popup. When the begin free spins
 * popup state is entered, it passes the current and previous responses to the controller's
 * ShowPopup.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game111StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public Game111StartFreeSpinsPopupMachineListener(ServiceContainer container, Game111StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ReelEngine.NetAPI.ISpinResponse currentResponse, ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
