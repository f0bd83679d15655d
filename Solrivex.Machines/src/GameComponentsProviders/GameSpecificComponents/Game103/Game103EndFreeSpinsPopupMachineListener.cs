/*
 * Connects the slot state machine to the end-of-free-spins popup. When the machine enters that
 * popup state, the injected controller is asked to show the popup for the current spin response.
 */
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game103EndFreeSpinsPopupMachineListener : Common.StateMachineListener
    {
        private readonly Game103EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game103EndFreeSpinsPopupMachineListener(ServiceContainer container,
            Game103EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        /// <summary>
        /// Only the current response is passed on; the previous one plays no part in showing the
        /// popup.
        /// </summary>
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }
}
