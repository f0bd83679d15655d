/*
 * Supplies the game state machine for Game165 as an IGameStateMachineProvider. It builds a
 * Game165ExtendedGameStateMachine from container services at construction and stops it when the
 * component is deinitialized.
 */
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game165ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {
            var game = c.GetService<ISlotGame>();
            var gameNode = game.Game;

            // The frame pulse comes from the ISlotGame itself when it is a Node, otherwise from
            // its Game object.
            var pulse = game is Node node ? node.FramePulse : gameNode;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

            GameStateMachine = new Game165ExtendedGameStateMachine<ISpinResponse>(c, gameNode, pulse, responseProvider, c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            // The machine is interrupted before it is disposed, so any running work stops first.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
