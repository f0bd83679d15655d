/*
 * Switches a node to a state, waits for that state's duration scaled by a multiplier, and can then
 * switch the node to a follow-up state.
 */
using System;
using System.Collections.Generic;
using ReelEngine.Actions.Infra;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions
{
    public class ChangeStateAndWaitDurationAction : BuildAction
    {
        private readonly Node _node;
        private readonly string _state;
        private readonly string _afterAnimState;
        private readonly double _multiplierDuration;

        public ChangeStateAndWaitDurationAction(Node node, string state, string afterAnimState = null,
            double multiplierDuration = 1)
        {
            _node = node;
            _state = state;
            _afterAnimState = afterAnimState;
            _multiplierDuration = multiplierDuration;
        }

        protected override AbstractAction Build()
        {
            // A missing node or state machine yields a zero-length action instead of throwing.
            if (_node == null || _node.StateMachine == null) return new EmptyIntervalAction(0);
            int ms = _node.StateMachine.GetStateDuration(_state);

            var seq = new List<AbstractAction>();
            seq.Add(
                new FuncIntervalAction(() => { _node.StateMachine.SwitchToState(_state); }));
            // The scaled wait is floored: a duration of 333 with a multiplier of 0.5 gives 166,
            // and a multiplier of 0 removes the wait.
            seq.Add(new EmptyIntervalAction((int) Math.Floor(ms * _multiplierDuration)));
            // A null, empty or whitespace follow-up state leaves the node in the first state.
            if (!string.IsNullOrWhiteSpace(_afterAnimState))
            {
                seq.Add(
                    new FuncIntervalAction(() => { _node.StateMachine.SwitchToState(_afterAnimState); }));
            }

            return new SequenceAction(seq);
        }
    }
}
