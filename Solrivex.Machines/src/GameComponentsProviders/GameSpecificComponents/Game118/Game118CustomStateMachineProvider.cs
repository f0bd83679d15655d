/*
 * Builds one state machine for game 118 when the provider is constructed. It wires the machine to
 * the slot game, a frame pulse source, the spin response provider and the connection monitor, and
 * exposes it through a read-only property. Deinitialization stops the machine and then disposes
 * it.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    public class Game118CustomStateMachineProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, IGameStateMachineProvider
    {
        public Game118CustomStateMachineProvider(ServiceContainer c) : base(c)
        {
            var spinService = c.GetService<ISlotGame>();
            var game = spinService.Game;
            // A slot game service that is a scene Node supplies its own FramePulse; any other
            // service falls back to the game object as the pulse source.
            IFramePulse framePulse = spinService is Node ? (spinService as Node).FramePulse : game;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

            GameStateMachine = new Game118GameStateMachine<ISpinResponse>(c, game, framePulse, responseProvider, c.GetService<IConnectionMonitor>());
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // The machine is interrupted before it is disposed, after the base cleanup has run.
            this.GameStateMachine.Interrupt();
            this.GameStateMachine.Dispose();
        }
    }
}
