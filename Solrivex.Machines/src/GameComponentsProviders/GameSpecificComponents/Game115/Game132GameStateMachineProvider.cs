/*
 * Builds and owns the Game132GameStateMachine that handles the normal game's spin responses,
 * wiring it to services taken from the container. It shuts the machine down when the provider is
 * deinitialized.
 */
using Pulse.Scene;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    /// <summary>
    /// 115 normal game state machine provider (not to be confused with the freespin state machine)
    /// </summary>
    internal class Game132GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game132GameStateMachineProvider(Pulse.ServiceContainer c) : base(c)
        {
            reelengine.pcl.ISlotGame game = c.GetService<reelengine.pcl.ISlotGame>();
            var minigameEngine = game.Game;
            // A game that is a scene Node drives the machine from its own frame pulse; otherwise
            // the minigame engine serves as the pulse.
            Pulse.IFramePulse framePulse = game is Node node ? node.FramePulse : minigameEngine;
            var reelResponseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            var connectionMonitor = c.GetService<IConnectionMonitor>();
            GameStateMachine = new Game132GameStateMachine<ISpinResponse>(c, minigameEngine, framePulse, reelResponseProvider, connectionMonitor);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt comes before Dispose so the machine is stopped while it is still usable.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
