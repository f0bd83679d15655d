/*
 * Builds the game's state machine once, at construction, from services taken out of the container,
 * and exposes it through GameStateMachine so other components can hook into its states. On
 * teardown, after base cleanup, it interrupts that machine and then disposes it.
 */
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using ReelEngine.GameStateMachine;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103GameStateMachineWithCustomFreeSpinsProvider : GameComponentProvider, IGameStateMachineProvider
    {
        #region Construction/Destruction

        public Game103GameStateMachineWithCustomFreeSpinsProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // The frame pulse comes from the slot game itself when it is a scene node, and from
            // the game object otherwise.
            var framePulse = slotGame is Pulse.Scene.Node ? ((Pulse.Scene.Node)slotGame).FramePulse : game;
            var spinResponseStrategy = c.GetService<IResponseProvider<ISpinResponse>>();
            GameStateMachine = new Game103GameStateMachineWithCustomFreeSpins<ISpinResponse>(c, game, framePulse, spinResponseStrategy, c.GetService<IConnectionMonitor>());
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Assigned only in the constructor, so it keeps the same instance until Deinitialize
        /// disposes it.
        /// </summary>
        public GameStateMachine<ISpinResponse> GameStateMachine
        {
            get; 
            private set;
        }

        #endregion
    }
}
