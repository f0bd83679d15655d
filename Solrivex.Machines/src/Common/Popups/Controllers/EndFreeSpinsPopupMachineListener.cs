/*
 * Passes entry into the end free spins popup state, with the current response, to the controller's
 * ShowPopup. The controller resumes the state machine later, when its view closes.
 */
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public EndFreeSpinsPopupMachineListener(ServiceContainer container, EndFreeSpinsPopupController endFreeSpinsPopupController)
            : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }
}
