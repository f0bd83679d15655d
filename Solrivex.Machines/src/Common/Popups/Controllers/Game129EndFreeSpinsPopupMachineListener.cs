/*
 * Forwards entry into the end-free-spins popup state to
 * Game129EndFreeSpinsPopupController.ShowPopup, passing the current and previous responses
 * unchanged.
 */
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// State machine listener for end free spins popups
    /// </summary>
    internal class Game129EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game129EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game129EndFreeSpinsPopupMachineListener(ServiceContainer container, Game129EndFreeSpinsPopupController endFreeSpinsPopupController)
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
