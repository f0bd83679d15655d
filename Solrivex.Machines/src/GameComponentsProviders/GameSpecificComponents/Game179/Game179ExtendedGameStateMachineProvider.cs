/*
 * Builds the Game179 state machine from container services when the provider is constructed, and
 * exposes it through IGameStateMachineProvider. On deinitialization the base cleanup runs first,
 * and then the machine is interrupted and disposed.
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    public class Game179ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider, IDisposable
    {
        /// <summary>
        /// Implements IGameStateMachineProvider.GameStateMachine as defined in interface IGameStateMachineProvider
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        /// <summary>
        /// shortWinLinesGroupNames defaults to null and is passed through unchanged.
        /// </summary>
        public Game179ExtendedGameStateMachineProvider(ServiceContainer c, System.Collections.Generic.List<string> shortWinLinesGroupNames = null) : base(c)
        {                                 
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // Uses the slot game's own FramePulse when the slot game is a Node; otherwise the Game
            // object serves as the IFramePulse.
            var framePulse = (slotGame is Node) ? (slotGame as Node).FramePulse : game;
            var responseProvider = c.GetService<ReelEngine.NetAPI.IResponseProvider<ISpinResponse>>();

            GameStateMachine = new Game179ExtendedGameStateMachine<ISpinResponse>(
                c,
                game,
                framePulse,
                responseProvider,
                c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>(),
                shortWinLinesGroupNames
            );
        }

        /// <summary>
        /// Forwards deinitialization onto game state machine (as defined by base class GameComponent)
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();

            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
