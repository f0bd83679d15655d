/*
 * Reacts to the game state machine entering free-spins completion. If the current spin response
 * carries free-spin completion data, it passes the response to the completion popup controller.
 * Otherwise it resumes the machine itself, since no popup is shown in that case. The state machine
 * is taken once from the container's provider in the constructor.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Views;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class FreeSpinsCompletionPopupMachineListener : StateMachineListener
    {
        private readonly FreeSpinsCompletionPopupController _endFreeSpinsPopupController;
        private GameStateMachine<ISpinResponse> _gameStateMahine;

        public FreeSpinsCompletionPopupMachineListener(ServiceContainer container, FreeSpinsCompletionPopupController endFreeSpinsPopupController) : base(container)
        {
            _gameStateMahine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnFreeSpinsCompletionEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The check reads the machine's CurrentResponse, while the popup is given the current
            // argument passed to this callback.
            if (_gameStateMahine.CurrentResponse.FreeSpinGameCompletionData != null)
            {
                _endFreeSpinsPopupController.ShowPopup(current);
            }
            else
            {
                _gameStateMahine.Resume();
            }
        }
    }
}
