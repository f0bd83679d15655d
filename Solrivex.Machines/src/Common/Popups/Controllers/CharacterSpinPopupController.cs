/*
 * Drives a character animation that runs with the reel spins during free spins by inserting extra
 * steps into the game state machine's enter actions. Show records the original enter actions of
 * the Accelerate and Stop states. It then puts a spin animation and a fixed wait in front of
 * Accelerate, and an idle animation in front of FreeSpins, before displaying the view. Hide hides
 * the view and writes the recorded actions back onto their states, so Show must run first for Hide
 * to restore anything.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    class CharacterSpinPopupController : BaseSlotPopupController<CharacterSpinPopupView>, IStateMachineListenerController
    {
        /// <summary>
        /// Length of the wait after View.Spin before the original Accelerate action runs; it is
        /// passed straight to EmptyIntervalAction.
        /// </summary>
        private const int START_SPIN_ANIMATION_TIME = 600;

        /// <summary>
        /// Original enter actions keyed by state; Show fills it and Hide writes it back. It is
        /// cleared on each Show, so only the latest snapshot is kept.
        /// </summary>
        private Dictionary<ExclusiveState, AbstractAction> _stateMachineActionsMap = new Dictionary<ExclusiveState, AbstractAction>();

        public CharacterSpinPopupController(CharacterSpinPopupView view, ServiceContainer container) : base(view, container, stopBackgroundSound: false) {}

        public void Hide(GameStateMachine<ISpinResponse> stateMachine)
        {
            View.Hide();

            foreach (var pair in _stateMachineActionsMap)
            {
                pair.Key.EnterAction = pair.Value;
            }
        }

        public void Show(GameStateMachine<ISpinResponse> stateMachine)
        {
            _stateMachineActionsMap.Clear();
            _stateMachineActionsMap.Add(stateMachine.Accelerate, stateMachine.Accelerate.EnterAction);
            _stateMachineActionsMap.Add(stateMachine.Stop, stateMachine.Stop.EnterAction);

            var spinAnimationAction = new SequenceIntervalAction(
                // Start spin animation
                new FuncIntervalAction(() => View.Spin(), true),

                // Wait a little bit for spin animation be finished
                new EmptyIntervalAction(START_SPIN_ANIMATION_TIME));

            var idleAnimationAction = new FuncIntervalAction(() => View.Idle(), true);

            stateMachine.Accelerate.EnterAction = new SequenceAction(
                spinAnimationAction,
                stateMachine.Accelerate.EnterAction
            );

            stateMachine.FreeSpins.EnterAction = new SequenceAction(
                idleAnimationAction,
                stateMachine.FreeSpins.EnterAction
            );

            View.Show();
        }

        public IStateMachineListener StateMachineListener { get; set; }
    }
}
