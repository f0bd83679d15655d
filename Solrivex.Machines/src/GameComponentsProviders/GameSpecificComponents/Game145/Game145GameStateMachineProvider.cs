/*
 * Builds the Game145 state machine that drives spin responses, using services resolved from the
 * container, and tears it down when the provider is deinitialized. The constructor gathers the
 * game, a frame pulse, the spin response provider and a connection monitor, then hands them with
 * the optional short win line group names to the machine.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    public class Game145GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider

    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game145GameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {
            var gameRoot = c.GetService<ISlotGame>();
            var gameInstance = gameRoot.Game;
            // A slot game that is also a scene Node supplies its own frame pulse; otherwise the
            // game instance serves as the pulse.
            var pulse = gameRoot is Node node ? node.FramePulse : gameInstance;
            var spinProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            var connectionMonitor = c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>();

            GameStateMachine = new Game145GameStateMachine<ISpinResponse>(c, gameInstance, pulse, spinProvider, connectionMonitor, shortWinLinesGroupNames);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // After the base teardown, the machine is interrupted first and then disposed.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
