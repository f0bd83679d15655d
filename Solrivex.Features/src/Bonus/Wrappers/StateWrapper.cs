/*
 * Exposes a Pulse AbstractState as the engine's IState. Id and entry status are read from the
 * state, and event subscriptions are passed straight to the state's events.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Fsm;

namespace Solrivex.Features.Bonus.Wrappers
{
    /// <summary>
    /// State wrapper requests unified interface
    /// </summary>
    public class StateWrapper : IState
    {
        private readonly AbstractState _state;

        /// <inheritdoc />
        public StateWrapper(AbstractState state)
        {
            // The state is held as given. Its members are read on each access rather than copied.
            _state = state;
        }

        /// <inheritdoc />
        public string Id => _state.Id;

        /// <inheritdoc />
        public bool IsEntered => _state.Status == StateStatus.Entered;

        /// <inheritdoc />
        public event Action Entering
        {
            // Handlers are attached to the state itself, so removal needs the same delegate
            // instance. Entered and Finished work the same way.
            add => _state.Entering += value;
            remove => _state.Entering -= value;
        }

        /// <inheritdoc />
        public event Action Entered
        {
            add => _state.Entered += value;
            remove => _state.Entered -= value;
        }

        /// <inheritdoc />
        public event Action Finished
        {
            add => _state.Finished += value;
            remove => _state.Finished -= value;
        }

    }
}
