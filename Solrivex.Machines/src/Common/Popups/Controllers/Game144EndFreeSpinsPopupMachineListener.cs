/*
 * Forwards the state machine's end-of-free-spins popup state to
 * Game144EndFreeSpinsPopupController.ShowPopup, passing both spin responses; the controller
 * creates this listener in its own constructor.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    using Pulse;

    internal class Game144EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game144EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game144EndFreeSpinsPopupMachineListener(ServiceContainer container, Game144EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }
}
