using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    /// <summary>
    /// Supplies the Game182 state machine under IGameStateMachineProvider, so components asking for
    /// the state machine get the custom free spin transitions.
    /// </summary>
    public class Game182GameStateMachineWithCustomFreeSpinsProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game182GameStateMachineWithCustomFreeSpinsProvider(ServiceContainer c) : base(c)
        {
            var sg = c.GetService<ISlotGame>();
            var game = sg.Game;
            // A slot game that is itself a scene node is driven by its own frame pulse; otherwise
            // the game object serves as the pulse.
            var pulse = sg is Node ? ((Node) sg).FramePulse : game;
            var rp = c.GetService<ReelEngine.NetAPI.IResponseProvider<ReelEngine.NetAPI.ISpinResponse>>();
            GameStateMachine = new Game182GameStateMachineWithCustomFreeSpins<ReelEngine.NetAPI.ISpinResponse>(c, game, pulse, rp, c.GetService<IConnectionMonitor>());
        }

        public GameStateMachine<ReelEngine.NetAPI.ISpinResponse> GameStateMachine { get; }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt comes before Dispose so a running state sequence is halted before its
            // resources are released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
