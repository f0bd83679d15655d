/*
 * Creates and owns the game 115 state machine for the component system. The constructor gets the
 * slot game, response provider and connection monitor from the service container, and Deinitialize
 * interrupts and disposes the machine after the base teardown.
 */
using Pulse;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    class Game115GameStateMachineProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, ReelEngine.GameComponentsProviders.IGameStateMachineProvider
    {
        public ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        public Game115GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            ISlotGame slotGame = c.GetService<ISlotGame>();
            Game game = slotGame.Game;
            // Uses the slot game's own FramePulse when the slot game is a scene Node; otherwise
            // the Game object itself serves as the frame pulse.
            IFramePulse framePulse = slotGame is Pulse.Scene.Node ? ((Pulse.Scene.Node)slotGame).FramePulse : game;
            IResponseProvider<ISpinResponse> responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game115GameStateMachine<ISpinResponse>(c, game, framePulse, responseProvider, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
