/*
 * Exposes an AbstractState through IState. Id and the Entering, Entered and Finished subscriptions
 * forward directly to the wrapped state, so a handler added through one wrapper can be removed
 * through another wrapper of the same state. IsEntered is true only when Status equals
 * StateStatus.Entered.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Fsm;

namespace Solrivex.Machines.Bonus.Wrappers
{
    public class StateWrapper : IState
    {
        private readonly AbstractState _state;

        public StateWrapper(AbstractState state)
        {
            _state = state;
        }

        public string Id => _state.Id;

        public bool IsEntered => _state.Status == StateStatus.Entered;

        public event Action Entering
        {
            add => _state.Entering += value;
            remove => _state.Entering -= value;
        }

        public event Action Entered
        {
            add => _state.Entered += value;
            remove => _state.Entered -= value;
        }

        public event Action Finished
        {
            add => _state.Finished += value;
            remove => _state.Finished -= value;
        }
    }
}
