/*
 * Switches a node's state machine to a given state, waits as long as that state's enter action
 * lasts, and then optionally switches it to a follow-up state.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions
{
    public class StartNodeAnimationWithDuration : ReelEngine.Actions.Infra.BuildAction
    {
        #region Private Fields

        private Node _node;
        private string _state;
        private string _afterCompletionState;

        #endregion

        #region Constructors

        public StartNodeAnimationWithDuration(Node node, string state, string afterCompletionState = null)
        {
            _node = node;
            _state = state;
            _afterCompletionState = afterCompletionState;
        }

        #endregion

        #region ReelsEngine.Actions.Infra.BuildAction implementation

        protected override AbstractAction Build()
        {
            var builder = new List<AbstractAction>();
            var actState = _node.StateMachine.FindStateById(_state);
            // The wait is the enter action's Duration when that action is an interval action, and
            // 0 otherwise, so an instant enter action moves straight on to the follow-up state.
            var actDuration = (actState.EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            builder.Add(new FuncIntervalAction(() => _node.StateMachine.SwitchToState(_state), true));
            builder.Add(new EmptyIntervalAction(actDuration));
            if (_afterCompletionState != null)
            {
                // Without a follow-up state, the node stays in the animated state.
                builder.Add(new FuncIntervalAction(() => _node.StateMachine.SwitchToState(_afterCompletionState), true));
            }

            return new SequenceAction(builder);
        }

        #endregion
    }
}
