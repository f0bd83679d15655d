/*
 * Listens for the state machine entering the end-of-free-spins popup state and passes the current
 * and previous spin responses to the Game99 popup controller that was supplied at construction.
 */
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    internal class Game99EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        readonly Game99EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game99EndFreeSpinsPopupMachineListener(ServiceContainer container, Game99EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }

    }
}
