using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    /// <summary>
    /// This provider provides a GameStateMachineProvider for the game with id 137.
    /// It creates and Initializes the GameStateMachine and is able to Deinitialize.
    /// For this the provider needs several GameComponents which will be given by the service container.
    /// </summary>
    public class Game137GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        /// <summary>
        /// The container must already hold ISlotGame, IResponseProvider&lt;ISpinResponse&gt; and
        /// IConnectionMonitor, since they are all resolved here.
        /// </summary>
        public Game137GameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {
            ISlotGame slotGame = c.GetService<ISlotGame>();
            Game game = slotGame.Game;
            // if the slotGame is a node, its framepulse is used, otherwise we take the game
            IFramePulse framePulse = slotGame is Node ? (slotGame as Node).FramePulse : game;
            IResponseProvider<ISpinResponse> spinResponseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            IConnectionMonitor connectionMonitor = c.GetService<IConnectionMonitor>();

            // A null shortWinLinesGroupNames is passed straight through to the state machine.
            GameStateMachine = new Game137GameStateMachine<ISpinResponse>(c, game, framePulse, spinResponseProvider, connectionMonitor, shortWinLinesGroupNames);
        }

        protected override void Deinitialize()
        {
            // The base deinitialization runs before the machine is stopped.
            base.Deinitialize();
            // The machine is interrupted before it is disposed, so any running state is stopped
            // first and disposal does not tear down a machine that is still mid-step.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
