/*
 * Shows the end-of-free-spins popup for game 111: when the shared state machine listener enters
 * the end-free-spins-popup state, the current spin response is passed to the popup controller and
 * the previous response is ignored.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    internal class Game111EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game111EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game111EndFreeSpinsPopupMachineListener(ServiceContainer container, Game111EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }
}
