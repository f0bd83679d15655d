/*
 * Builds the game-specific spin state machine from services in the container and tears it down
 * when this component is deinitialized. The machine is created once in the constructor, gets the
 * game, a frame pulse, the spin response provider, the connection monitor and the optional short
 * win-line group names, and is exposed through the GameStateMachine property.
 */
using Solrivex.Network;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public class Game147GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game147GameStateMachineProvider(Pulse.ServiceContainer c, List<string> shortWinLinesGroupNames = null)
            : base(c)
        {
            ISlotGame gameNode = c.GetService<ISlotGame>();
            Game game = gameNode.Game;
            // The frame pulse comes from the game node when that node is a Node; otherwise the
            // Game object itself serves as the pulse.
            IFramePulse framePulse = gameNode is Node node ? node.FramePulse : game;
            IResponseProvider<ISpinResponse> spinResponseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game147GameStateMachine<ISpinResponse>(c, game, framePulse, spinResponseProvider, c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }
        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Base deinitialization runs first, then the machine is interrupted and only after
            // that disposed.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
