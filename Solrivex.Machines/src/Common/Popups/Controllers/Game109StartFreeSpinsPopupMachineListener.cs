/*
 * Connects a start-free-spins popup controller to the state machine: when the begin-free-spins
 * popup state is entered, the listener passes the current and previous spin responses to the
 * controller's ShowPopup.
 */
namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    using Pulse;
    using Solrivex.Machines.Slots.Common.Popups.Views;
    using ReelEngine.NetAPI;

    internal class Game109StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        /// <summary>
        /// Set once in the constructor; each popup state entry goes to this same controller.
        /// </summary>
        private readonly Game109StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public Game109StartFreeSpinsPopupMachineListener(ServiceContainer container, Game109StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
