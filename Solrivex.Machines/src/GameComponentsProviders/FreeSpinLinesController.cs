/*
 * Keeps the session's line count in step with the game mode by hooking state machine transitions.
 * Entering Init or EndFreeSpinsPopup applies the regular maximum. Entering FreeSpinsRecovery or
 * BeginFreeSpinsPopup, or leaving Scatter, applies the free spin maximum.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class FreeSpinLinesController
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly SlotSession _slotSession;

        private readonly int _regularSpinMaxLines;
        private readonly int _freeSpinMaxLines;

        public FreeSpinLinesController(ServiceContainer container, int regularSpinMaxLines, int freeSpinMaxLines)
        {
            _gameStateMachine= container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();

            _regularSpinMaxLines = regularSpinMaxLines;
            _freeSpinMaxLines = freeSpinMaxLines;

            // Subscriptions are made in the constructor, so the instance must exist before Init is
            // entered for the first line count to be applied.
            _gameStateMachine.Init.Entered += SetRegularSpinLinesMode;
            _gameStateMachine.EndFreeSpinsPopup.Entered += SetRegularSpinLinesMode;

            _gameStateMachine.FreeSpinsRecovery.Entered += SetFreeSpinLinesMode;
            _gameStateMachine.BeginFreeSpinsPopup.Entered += SetFreeSpinLinesMode;
            // This hooks Exited rather than Entered, so the switch happens only once the Scatter
            // state has finished.
            _gameStateMachine.Scatter.Exited += SetFreeSpinLinesMode; 
        }

        private void SetRegularSpinLinesMode()
        {
            _slotSession.SetLines(_regularSpinMaxLines);
        }

        private void SetFreeSpinLinesMode()
        {
            _slotSession.SetLines(_freeSpinMaxLines);
        }
    }
}
