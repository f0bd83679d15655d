/*
 * Builds this game's state machine from container services and exposes it as the
 * IGameStateMachineProvider result. If the slot game is a Node its frame pulse drives the machine;
 * otherwise the Game object is used. Deinitialize interrupts the machine and then disposes it.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game89
{
    public class Game89GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game89GameStateMachineProvider(ServiceContainer c)
            : base(c)
        {
            ISlotGame slotGame = c.GetService<ISlotGame>();

            var game = slotGame.Game;
            // The is check lets a slot game that is not a scene node still supply a pulse through
            // its Game.
            var pulse = slotGame is Node ? ((Node)slotGame).FramePulse : game;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game89GameStateMachine<ISpinResponse>(c, game, pulse, responseProvider, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
