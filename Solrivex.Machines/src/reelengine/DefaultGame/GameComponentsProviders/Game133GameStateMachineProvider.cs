/*
 * Creates the Game133GameStateMachine from the container's slot game, response provider and
 * connection monitor, with optional short win-line group names. The machine is interrupted and
 * disposed on deinitialization.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game133GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game133GameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null)
        : base(c)
        {
            var g = c.GetService<reelengine.pcl.ISlotGame>();
            var game = g.Game;
            // A slot game that is a scene node supplies its own FramePulse; any other slot game
            // falls back to the game object.
            var framePulse = g is Pulse.Scene.Node ? ((Pulse.Scene.Node)g).FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game133GameStateMachine<ISpinResponse>(c, game, framePulse, responseProvider,
                c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }
        
        protected override void Deinitialize()
        {
            base.Deinitialize();
            // The base cleanup runs first, then the machine is interrupted before being disposed.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
