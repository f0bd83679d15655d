/*
 * Builds the Game176 state machine from services in the container and exposes it through
 * IGameStateMachineProvider. Controllers that fetch the machine from the container therefore
 * receive the Game176 subtype and can cast to it. On deinitialization the machine is interrupted
 * and then disposed.
 */
using System.Collections.Generic;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine {
    public class Game176ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; }

        public Game176ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c) {
            var gameRef = c.GetService<ISlotGame>();
            var game = gameRef.Game;
            // The frame pulse comes from the slot game when it is a scene Node; otherwise the Game
            // object itself is used as the pulse.
            var pulse = gameRef is Node ? ((Node)gameRef).FramePulse : game;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game176ExtendedGameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        protected override void Deinitialize() {
            base.Deinitialize();
            // Interrupt is called before Dispose so a running state is stopped before the
            // machine's resources are released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
