/*
 * Builds the game-specific state machine from the slot game, response provider and connection
 * monitor held in the service container. It exposes the state machine through `GameStateMachine`
 * and shuts it down on deinitialization. The pulse passed in is the node's frame pulse when the
 * slot game is a Node, and the game otherwise.
 */
using System;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143
{
    public class Game143GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider, IDisposable
    {
        public Game143GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // Uses the node's frame pulse when the slot game is a Node; otherwise the game itself
            // serves as the pulse.
            var pulse = slotGame is Node node ? node.FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
           
            GameStateMachine = new Game143GameStateMachine<ISpinResponse>(c, game, pulse, responseProvider,
                c.GetService<IConnectionMonitor>());
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced, so `Deinitialize` always acts on
        /// the same instance.
        /// </summary>
        public ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }
        
        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt comes before Dispose, so the machine is stopped while its resources still
            // exist.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
