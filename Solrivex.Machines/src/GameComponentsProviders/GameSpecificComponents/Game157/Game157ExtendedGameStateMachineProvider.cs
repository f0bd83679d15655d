/*
 * Supplies the Game157 state machine as the game's IGameStateMachineProvider. The constructor
 * resolves the slot game, its pulse, the spin response provider and the connection monitor from
 * the container, and builds the machine immediately. Deinitialize interrupts and disposes that
 * machine after the base teardown.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    internal class Game157ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game157ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();

            var game = slotGame.Game;
            // A slot game that is a scene Node drives the machine with its own FramePulse;
            // otherwise the Game object serves as the pulse.
            var pulse = (slotGame is Node) ? ((Node)slotGame).FramePulse : game;
            var respProv = c.GetService<IResponseProvider<ISpinResponse>>();

            GameStateMachine = new Game157ExtendedGameStateMachine<ISpinResponse>(c, game, pulse, respProv, c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            // Interrupt runs before Dispose so any running sequence is halted before the machine
            // is disposed.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
