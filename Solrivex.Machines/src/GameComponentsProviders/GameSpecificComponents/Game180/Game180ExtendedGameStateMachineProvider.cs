/*
 * Builds the game-specific state machine from services already in the container and exposes it
 * through IGameStateMachineProvider. Components that get the state machine provider from the
 * container receive this instance, and teardown stops the machine and then disposes it.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using System.Collections.Generic;

    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

    using Pulse;
    using Pulse.Scene;

    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    using reelengine.pcl;
    using reelengine.pcl.src.ReelNetApi;

    public class Game180ExtendedGameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game180ExtendedGameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null)
            : base(c)
        {
            ISlotGame slotGame = c.GetService<ISlotGame>();
            Game game = slotGame.Game;
            // A slot game that is a scene node supplies its own frame pulse; otherwise the Game
            // object drives the state machine's updates.
            IFramePulse pulse = slotGame is Node ? ((Node)slotGame).FramePulse : game;
            IResponseProvider<ISpinResponse> responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            IConnectionMonitor connectionMonitor = c.GetService<IConnectionMonitor>();

            this.GameStateMachine = new Game180ExtendedGameStateMachine<ISpinResponse>(
                c,
                game,
                pulse,
                responseProvider,
                connectionMonitor,
                shortWinLinesGroupNames);
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps callers from replacing it.
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt runs before Dispose, after base deinitialization, so disposal happens on a
            // machine that has been stopped.
            this.GameStateMachine.Interrupt();
            this.GameStateMachine.Dispose();
        }
    }
}
