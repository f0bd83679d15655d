/*
 * Builds the Game166 extended game state machine from services in the container and owns it until
 * deinitialization. The constructor resolves the slot game, response provider and connection
 * monitor, and passes on the optional short-win-line group names. Deinitialize runs the base
 * teardown first, then interrupts and disposes the machine.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.TotalWin;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    public class Game166ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game166ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            var frameNode = slotGame as Pulse.Scene.Node;
            // If the slot game is a scene node, its FramePulse drives the machine; otherwise the
            // game object itself is passed as the frame source.
            var framePulse = frameNode == null ? game : frameNode.FramePulse;
            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game166ExtendedGameStateMachine<ISpinResponse>(c, game, framePulse, responseProvider,
                c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt runs before Dispose, so the machine is stopped before its resources are
            // released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
