/*
 * Links free-spin state transitions to the character spin popup: it shows the popup when a
 * free-spin round begins or is recovered, and hides it when the end-of-free-spins popup is
 * entered.
 */
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    class CharacterSpinMachineListener : StateMachineListener
    {
        private readonly CharacterSpinPopupController _characterSpinPopupController;

        public CharacterSpinMachineListener(ServiceContainer container, CharacterSpinPopupController characterSpinPopupController) : base(container) { 
            _characterSpinPopupController = characterSpinPopupController;
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Only a new round (Event "started") shows the popup here; other events, such as added
            // spins, leave it as it is.
            if (currentResponse.FreeSpinsInfo.Event == "started")
            {
                _characterSpinPopupController.Show(StateMachine);
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _characterSpinPopupController.Show(StateMachine);
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Hide also puts back the state-machine enter actions that Show replaced.
            _characterSpinPopupController.Hide(StateMachine);
        }
    }
}
