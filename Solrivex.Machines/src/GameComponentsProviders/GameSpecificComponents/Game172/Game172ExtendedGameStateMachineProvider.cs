/*
 * Creates this game's extended state machine from container services and keeps it for the
 * provider's lifetime. Deinitialize interrupts the machine before disposing it.
 */
using Autofac;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    public class Game172ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game172ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null ) : base(c)
        {
            var slot = c.GetService<ISlotGame>();
            var game = slot.Game;
            // The slot's own FramePulse is used when the slot is a Node. Otherwise the game drives
            // the frames.
            var framePulse = slot is Node ? ((Node) slot).FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine =
                new Game172ExtendedGameStateMachine<ISpinResponse>(c, game, framePulse, responseProvider, c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        /// <summary>
        /// Interrupt runs before Dispose, so any running state is stopped before its resources are
        /// released.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }
    }
}
