/*
 * Relays the state machine's begin-free-spins-popup state to a Game106 start popup controller. It
 * passes the current and previous spin responses through unchanged, so the controller decides what
 * the popup shows.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game106StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game106StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public Game106StartFreeSpinsPopupMachineListener(ServiceContainer container, Game106StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        /// <summary>
        /// The state machine calls this when it enters the begin-free-spins-popup state, and the
        /// controller given at construction does all the work.
        /// </summary>
        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
