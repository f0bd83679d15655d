/*
 * Creates and owns this game's state machine and exposes it through IGameStateMachineProvider. The
 * constructor takes the slot game, the response provider and the connection monitor from the
 * service container, so those services must be registered before this provider is built.
 * Deinitialize interrupts the machine and then disposes it.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        /// <summary>
        /// Typed over ISpinResponse, so other providers, such as the Santa and respin providers,
        /// can fetch it from IGameStateMachineProvider and attach actions to its states.
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game81GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotgame = c.GetService<ISlotGame>();
            var game = slotgame.Game;

            // When the slot game is a scene Node, its own FramePulse drives the machine; otherwise
            // the Game object serves as the pulse.
            var pulse = slotgame is Node ? ((Node)slotgame).FramePulse : game;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

            GameStateMachine = new Game81GameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
