/*
 * Creates a Game81StateMachineListener from the service container and exposes it as
 * StateMachineListener; the listener is built once, in the constructor.
 */
using Pulse;
using Solrivex.Machines.Slots.Common;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81StateListenerProvider : GameComponentProvider
    {
        private ServiceContainer _container;
        public IStateMachineListener StateMachineListener { get; private set; }

        public Game81StateListenerProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            StateMachineListener = new Game81StateMachineListener(container);
        }
    }
}
