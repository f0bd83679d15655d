/*
 * Connects the game state machine to the start-free-spins popup. Its only override forwards the
 * current and previous responses to the controller's ShowPopup when the begin-free-spins-popup
 * state is entered.
 */
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    class Game112StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game112StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public Game112StartFreeSpinsPopupMachineListener(ServiceContainer container, Game112StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
