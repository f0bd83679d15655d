/*
 * Switches a scene node's state machine to a given state as one step, without waiting for that
 * state to play out; the node must be non-null by the time the step runs.
 */
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions
{
    public class ChangeStateAction : BuildAction
    {
        private readonly string _state;
        private readonly Node _node;

        public ChangeStateAction(Node node, string state)
        {
            _node = node;
            _state = state;
        }

        protected override AbstractAction Build()
        {
            return new FuncIntervalAction(() => { _node.StateMachine.SwitchToState(_state); });
        }
    }
}
