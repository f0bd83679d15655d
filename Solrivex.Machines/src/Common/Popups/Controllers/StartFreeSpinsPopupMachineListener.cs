/*
 * Passes entry into the begin free spins popup state, with both responses, to the controller's
 * ShowPopup. That method is virtual, so controller subclasses decide what is shown. The controller
 * resumes the machine when the view closes.
 */
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public StartFreeSpinsPopupMachineListener(ServiceContainer container, StartFreeSpinsPopupController startFreeSpinsPopupController)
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
