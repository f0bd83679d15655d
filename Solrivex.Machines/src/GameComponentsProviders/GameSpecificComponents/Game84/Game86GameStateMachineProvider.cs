/*
 * Creates the game's Game86GameStateMachine from container services and exposes it through
 * IGameStateMachineProvider. When the provider is deinitialized, it interrupts and then disposes
 * that machine.
 */
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    using System;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using Pulse;
    using ReelEngine.GameConfig;
    using reelengine.pcl.src.ReelNetApi;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    
    public class Game86GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider, IDisposable
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }
        
        public Game86GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var game = c.GetService<ISlotGame>();
            var g = game.Game;
            // The frame pulse comes from the slot game itself when it is a scene Node; otherwise
            // the Game object serves as the pulse.
            var pulse = game is Node ? ((Node)game).FramePulse : g;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            this.GameStateMachine = new Game86GameStateMachine<ISpinResponse>(c,g,pulse,responseProvider,c.GetService<IConnectionMonitor>());
        }
   
        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt runs before Dispose, and both run after the base deinitialization.
            this.GameStateMachine.Interrupt();
            this.GameStateMachine.Dispose();
        }
    }
}
