/*
 * Creates the game's state machine from services in the container and exposes it through
 * IGameStateMachineProvider. The frame pulse comes from the slot game itself when it is a Node;
 * otherwise the Game object serves as the pulse. On deinitialization the machine is interrupted
 * before it is disposed.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game60
{
    public class Game60GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        /// <summary>
        /// Other providers read this instance and attach handlers to it, such as the respin feature
        /// provider.
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game60GameStateMachineProvider(ServiceContainer c)
            : base(c)
        {
            ISlotGame slotGame = c.GetService<ISlotGame>();
            
            var game = slotGame.Game;
            var pulse = slotGame is Node ? ((Node)slotGame).FramePulse : game;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game60GameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
