/*
 * Declares a game 118 state-machine listener with no behaviour of its own; it only forwards the
 * service container to StateMachineListener.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    internal class Game118EndBonusGameComponent : StateMachineListener
    {
        public Game118EndBonusGameComponent(ServiceContainer container) : base(container)
        {
        }
    }
}
