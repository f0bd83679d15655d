/*
 * Creates the Game84 state machine from services in the container and exposes it through
 * IGameStateMachineProvider. On deinitialization the machine is interrupted and then disposed.
 */
using MetroLog;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    public class Game84GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every consumer of this provider
        /// shares one machine instance.
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game84GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // When the slot game is a Node, its FramePulse drives the machine; otherwise the Game
            // object itself is passed as the pulse.
            var gameScene = (slotGame is Node node) ? node.FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game84GameStateMachine<ISpinResponse>(c, game, gameScene, responseProvider, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt runs before Dispose, so the machine is stopped while its resources still
            // exist.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
