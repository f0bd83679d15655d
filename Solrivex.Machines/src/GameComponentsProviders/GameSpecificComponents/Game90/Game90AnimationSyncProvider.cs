/*
 * Holds the game state machine's WaitAccelerationComplete step until the free-spins switcher
 * finishes entering its round_1 state. When free spins start, the step's enter action is wrapped
 * so that it first runs its previous action and then waits on a task that round_1's Done event
 * completes. When the end-of-free-spins popup is entered, the saved action is put back.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    public class Game90AnimationSyncProvider: StateMachineListener

    {
        /// <summary>
        /// Enter action of WaitAccelerationComplete from before the wrap; it stays null until free
        /// spins start, and it is checked before restoring.
        /// </summary>
        private AbstractAction _originalWainAccelerationAction;
        private BaseModularSlotGame _modularSlotGame;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game90AnimationSyncProvider(ServiceContainer container) : base(container)
        {
            _modularSlotGame = container.GetService<ISlotGame>() as BaseModularSlotGame;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public override void OnBeginFreeSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsExited(currentResponse, previousResponse);
            // Only the start event wraps the step, so other free-spin events leave acceleration
            // timing unchanged.
            if (currentResponse.FreeSpinsInfo.Event == "started")
            {
                var waitEventTaskSource = new TaskCompletionSource<object>();

                var roundOneState = _modularSlotGame.GameNode.FindById<Node>("fs_switcher").StateMachine.FindStateById("round_1");
                // The handler is set to null first so the lambda can refer to itself and
                // unsubscribe, which makes it fire at most once per wrap.
                Action handler = null;
                handler = () =>
                {
                    roundOneState.EnterAction.Done -= handler;
                    waitEventTaskSource.SetResult(null);
                };
                roundOneState.EnterAction.Done += handler;

                // A missing enter action is replaced by an empty interval action, so the sequence
                // always has a first step; that replacement is also what gets restored later.
                _originalWainAccelerationAction = _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction();
                // The awaitable step finishes only after round_1's enter action reports Done, so
                // the state machine stays in WaitAccelerationComplete until then.
                _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_originalWainAccelerationAction, new AwaitableAction(waitEventTaskSource.Task));
            }
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupEntered(currentResponse, previousResponse);
            if (_originalWainAccelerationAction != null)
            {
                _gameStateMachine.WaitAccelerationComplete.EnterAction = _originalWainAccelerationAction;
            }
        }
    }
}
