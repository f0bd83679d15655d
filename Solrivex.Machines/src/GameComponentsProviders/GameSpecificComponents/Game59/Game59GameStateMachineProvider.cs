/*
 * Builds the Game59 state machine once, in the constructor, from services in the container, and
 * exposes it through IGameStateMachineProvider. On deinitialization it interrupts the machine and
 * then disposes it.
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider, IDisposable
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game59GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // When the slot game is a scene node, its own frame pulse drives the machine;
            // otherwise the game object serves as the pulse.
            var pulse = slotGame is Pulse.Scene.Node node ? node.FramePulse : game;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            var connectionMonitor = c.GetService<IConnectionMonitor>();

            GameStateMachine =
                new Game59GameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, connectionMonitor);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // The machine is interrupted before it is disposed, and both steps happen after the
            // base teardown.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
