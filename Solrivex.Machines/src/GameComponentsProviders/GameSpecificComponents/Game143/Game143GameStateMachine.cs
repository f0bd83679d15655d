/*
 * Game-specific state machine that keeps every transition the engine builds and adds two more
 * between the end-animation, short-win-lines and end-free-spins states, each built by a
 * respin-aware transition class. The constructor only forwards its arguments to the base machine.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides;



namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143
{
    public class Game143GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// specialGroupNames defaults to null and is passed to the base unchanged.
        /// </summary>
        public Game143GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, List<string> specialGroupNames = null) : base(container, game, pulse, responseProvider, connectionMonitor, specialGroupNames)
        {
        }

        protected override void CreateTransitions()
        {
            // The base transitions are created first, so the two below are added on top of the
            // standard set.
            base.CreateTransitions();
            
            // Both added transitions use StopToEndFreeSpinsRespinTransition, one from EndAnimation
            // to ShortWinLines and one from ShortWinLines to EndFreeSpins, so free spins can end
            // after a respin finishes.
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToEndFreeSpinsRespinTransition<TResponse>(s, RootState, r));
            // Each factory receives the two lambda arguments and also passes RootState to the
            // transition.
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new StopToEndFreeSpinsRespinTransition<TResponse>(s, RootState, r));
        }
    }
}
