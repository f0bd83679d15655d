using Pulse;
using reelengine.pcl;
using reelengine.pcl.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    /// <summary>
    /// -game state machine provider
    /// </summary>
    /// <seealso cref="ReelEngine.GameComponentsProviders.IGameStateMachineProvider" />
    public class Game120GameStateMachineWithCustomFreeSpinsProvider : GameComponentProvider,
        IGameStateMachineProvider
    {
        /// <summary>
        /// Initializes a new instance of the GameStateMachineProvider class.
        /// </summary>
        /// <param name="c">service container</param>
        public Game120GameStateMachineWithCustomFreeSpinsProvider(ServiceContainer c)
            : base(c)
        {
            // The service container must already hold ISlotGame, the spin response provider and
            // IConnectionMonitor.
            var g = c.GetService<ISlotGame>();
            var game = g.Game;
            // A slot game that is a scene node drives the machine with its own frame pulse.
            // Otherwise the game object serves as the pulse.
            var framePulse = g is Pulse.Scene.Node node ? node.FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game120GameStateMachineWithCustomFreeSpins<ISpinResponse>(c, game, framePulse,
                responseProvider, c.GetService<IConnectionMonitor>());
        }

        /// <summary>
        /// Gets the game state machine.
        /// </summary>
        /// <value>
        /// The game state machine.
        /// </value>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        /// <summary>
        /// Called on game terminate or removal from game transition.
        /// </summary>
        protected override void Deinitialize()
        {
            // Interrupts the state machine before disposing it, so a running state stops first.
            // This runs after the base cleanup.
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
