/*
 * Creates and owns the game state machine. The constructor pulls the slot game, the response
 * provider and the connection monitor from the service container and builds the machine, and
 * Deinitialize shuts the machine down.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game80GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }
        
        public Game80GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;

            // When the slot game is a scene Node, its FramePulse drives the machine; otherwise the
            // Game object itself serves as the pulse.
            IFramePulse pulse = slotGame is Node ? (slotGame as Node).FramePulse : game;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

            GameStateMachine = new Game80GameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            // The machine is interrupted before it is disposed, and both happen after the base
            // deinitialization.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
    
}
