using System.Collections.Generic;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142
{
    public class Game142GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        /// <summary>
        /// shortWinLinesGroupNames may be null and is passed on unchanged.
        /// </summary>
        public Game142GameStateMachineProvider(Pulse.ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {

            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;

            // The frame source depends on the runtime type: a slot game that is a scene node
            // supplies its own FramePulse, and any other slot game falls back to its Game as the
            // pulse.
            var framePulse = slotGame is Pulse.Scene.Node ? ((Pulse.Scene.Node)slotGame).FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();


            GameStateMachine = new Game142GameStateMachine<ISpinResponse>(c, game, framePulse, responseProvider, c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            // Interrupt runs before Dispose so a running flow is stopped before its resources are
            // released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
