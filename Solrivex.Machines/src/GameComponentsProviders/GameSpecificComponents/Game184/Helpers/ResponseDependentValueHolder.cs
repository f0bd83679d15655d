/*
 * Keeps a value derived from the state machine's current spin response and recomputes it with the
 * supplied function whenever the Init or WaitAccelerationComplete state is entered. Value is
 * default(T) until the first such entry. Dispose must be called to detach both handlers, or the
 * state machine keeps calling OnNewResponse.
 */
using System;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers
{
    public class ResponseDependentValueHolder<T> : IDisposable
    {
        private readonly Func<ISpinResponse, T> _getValue;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public T Value { get; private set; }
        public virtual bool HasValue => Value != null;

        public ResponseDependentValueHolder(GameStateMachine<ISpinResponse> gameStateMachine, Func<ISpinResponse, T> getValue)
        {
            _getValue = getValue;
            _gameStateMachine = gameStateMachine;

            _gameStateMachine.WaitAccelerationComplete.Entered += OnNewResponse;
            _gameStateMachine.Init.Entered += OnNewResponse;
        }

        private void OnNewResponse()
        {
            Value = _getValue(_gameStateMachine.CurrentResponse);
        }

        public void Dispose()
        {
            _gameStateMachine.WaitAccelerationComplete.Entered -= OnNewResponse;
            _gameStateMachine.Init.Entered -= OnNewResponse;
        }
    }
}
