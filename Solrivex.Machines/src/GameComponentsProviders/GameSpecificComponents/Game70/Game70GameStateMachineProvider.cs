/*
 * Creates and owns the game's state machine, wiring it to the slot game, a frame pulse, the spin
 * response provider and the connection monitor, and shuts it down on deinitialization.
 */
using Pulse;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game70
{
    public class Game70GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game70GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var game = c.GetService<ISlotGame>();
            // A game that is a scene node supplies its own FramePulse; otherwise game.Game serves
            // as the pulse.
            var pulse = game is Pulse.Scene.Node ? ((Pulse.Scene.Node) game).FramePulse : game.Game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game70GameStateMachine<ISpinResponse>(c, game.Game, pulse, responseProvider, c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>());
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt comes before Dispose so that any running state is stopped before the
            // machine is released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
