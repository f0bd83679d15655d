/*
 * Builds the ExtendedGameStateMachine from services in the container and exposes it through
 * IGameStateMachineProvider. The machine is created once in the constructor and torn down when the
 * provider is deinitialized.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // The frame pulse comes from the scene node when the slot game is one; otherwise the
            // game itself serves as the pulse.
            var pulse = slotGame is Pulse.Scene.Node node ? node.FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            // The optional short-win-lines group names are passed through unchanged, null
            // included.
            GameStateMachine = new ExtendedGameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // The base provider deinitializes first; the machine is then interrupted and only
            // afterwards disposed.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
