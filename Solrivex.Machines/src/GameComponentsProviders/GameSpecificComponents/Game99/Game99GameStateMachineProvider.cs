/*
 * Builds the Game99 state machine for spin responses from services in the container, then stops
 * and disposes it when the provider is deinitialized. Frame timing comes from the slot game's own
 * scene node when it is one, otherwise from the game object.
 */
using Pulse;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    public class Game99GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> GameStateMachine
        {
            get;
            private set;
        }

        public Game99GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<reelengine.pcl.ISlotGame>();
            var game = slotGame.Game;
            // A slot game that is a scene node drives the machine with its own frame pulse; any
            // other slot game falls back to the game.
            var framePulse = slotGame is Pulse.Scene.Node node ? node.FramePulse : game;
            var networkProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            var connectionProvider = c.GetService<IConnectionMonitor>();

            GameStateMachine = new Game99GameStateMachine<ISpinResponse>(c, game, framePulse, networkProvider, connectionProvider);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupting before disposal halts any running state before its resources are
            // released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }

    }
}
