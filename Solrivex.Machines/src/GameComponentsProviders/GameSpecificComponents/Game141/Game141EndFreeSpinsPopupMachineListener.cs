/*
 * Bridges the game state machine to the end-free-spins popup. On entering the end-free-spins-popup
 * state, the current response goes to the controller's ShowPopup and the previous response is
 * ignored. ShowPopup is async void, so this hook returns before any rebuy caching completes.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    class Game141EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game141EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game141EndFreeSpinsPopupMachineListener(ServiceContainer container, Game141EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }
}
