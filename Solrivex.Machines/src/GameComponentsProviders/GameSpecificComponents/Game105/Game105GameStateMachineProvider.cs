/*
 * Builds the Game105 state machine from services in the container. It wires in the slot game's
 * pulse, a frame pulse, the spin response provider and the connection monitor, and tears the
 * machine down when the provider is deinitialized.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
    using Pulse;
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    public class Game105GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        /// <summary>
        /// The frame pulse comes from the game node when the game is a Node. Otherwise the pulse
        /// object itself serves as the frame pulse.
        /// </summary>
        public Game105GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var game = c.GetService<reelengine.pcl.ISlotGame>();
            var pulse = game.Game; 
            var connectionMonitor = c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>();
            var frameSync = (game is Node node) ? node.FramePulse : pulse;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game105GameStateMachine<ISpinResponse>(c, pulse, frameSync, responseProvider, connectionMonitor);
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps outside code from replacing it.
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt runs before Dispose, so the machine is halted before it is disposed; base
            // deinitialization has already run by this point.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
