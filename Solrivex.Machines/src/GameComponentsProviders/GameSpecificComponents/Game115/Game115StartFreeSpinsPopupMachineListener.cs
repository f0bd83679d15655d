/*
 * Listens to the slot state machine and, on entering the begin-free-spins popup state, passes the
 * current and previous responses to the controller's ShowPopup.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    internal class Game115StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game115StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public Game115StartFreeSpinsPopupMachineListener(ServiceContainer container, Game115StartFreeSpinsPopupController startFreeSpinsPopupController)
            : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
