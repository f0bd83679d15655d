/*
 * Forwards the game state machine's entry into the end-of-free-spins popup state to the supplied
 * popup controller. It hands the controller both the current and the previous spin responses.
 */
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    class ExtendedEndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly ExtendedEndFreeSpinsPopupController _endFreeSpinsPopupController;

        public ExtendedEndFreeSpinsPopupMachineListener(ServiceContainer container, ExtendedEndFreeSpinsPopupController endFreeSpinsPopupController)
            : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }
}
