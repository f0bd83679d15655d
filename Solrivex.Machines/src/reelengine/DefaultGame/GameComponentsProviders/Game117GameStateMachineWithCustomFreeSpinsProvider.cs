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
    public class Game117GameStateMachineWithCustomFreeSpinsProvider : GameComponentProvider,
        IGameStateMachineProvider
    {
        /// <summary>
        /// Initializes a new instance of the GameStateMachineProvider class.
        /// </summary>
        /// <param name="c">service container</param>
        public Game117GameStateMachineWithCustomFreeSpinsProvider(ServiceContainer c)
            : base(c)
        {
            // Requires ISlotGame, the spin response provider and IConnectionMonitor in the
            // container.
            var g = c.GetService<ISlotGame>();
            var game = g.Game;
            // A scene-node game supplies its own frame pulse. Otherwise the game is the pulse.
            var framePulse = g is Pulse.Scene.Node node ? node.FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game117GameStateMachineWithCustomFreeSpins<ISpinResponse>(c, game, framePulse,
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
            // Interrupts the state machine before disposing it, after the base cleanup.
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
