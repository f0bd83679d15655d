/*
 * Forwards entry into the end-of-free-spins popup state to
 * Game94EndFreeSpinsPopupController.ShowPopup, with the current and previous responses; closing
 * and resuming are handled by the controller.
 */
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game94EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game94EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game94EndFreeSpinsPopupMachineListener(ServiceContainer container, Game94EndFreeSpinsPopupController endFreeSpinsPopupController)
            : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Does not call the base handler; the controller's close handling resumes the machine.
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }
}
