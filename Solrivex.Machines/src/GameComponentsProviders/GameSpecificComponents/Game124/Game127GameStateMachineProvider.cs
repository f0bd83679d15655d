/*
 * Creates the game's state machine as a Game127GameStateMachine and exposes it to other
 * components. The frame pulse comes from the slot game when it is a Pulse node and from the game
 * otherwise. The response provider and connection monitor come from the container. On teardown the
 * base is deinitialized first, then the machine is interrupted and disposed.
 */
using System;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.GameStateMachine;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game127GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider, IDisposable
    {
       public Game127GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var gameScene = c.GetService<ISlotGame>();
            var game = gameScene.Game;
            var framePulse = gameScene is Pulse.Scene.Node node ? node.FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game127GameStateMachine<ISpinResponse>(c, game,
                framePulse, responseProvider, c.GetService < IConnectionMonitor > ());
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
