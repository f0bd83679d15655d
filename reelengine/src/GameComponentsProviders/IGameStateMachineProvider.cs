/*
 * Exposes the game state machine, typed to spin responses; the provider itself is disposable.
 */
using Pulse;
using ReelEngine.NetAPI;
using System;
using ReelEngine.GameStateMachine;
using AbstractAction = Pulse.Actions.AbstractAction;

namespace ReelEngine.GameComponentsProviders
{
    public interface IGameStateMachineProvider : IDisposable
    {
        GameStateMachine<ISpinResponse> GameStateMachine { get; }
    }
}
