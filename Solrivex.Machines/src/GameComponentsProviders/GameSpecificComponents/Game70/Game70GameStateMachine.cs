/*
 * Extends the base slot state machine with six transitions among the stop, short-win-lines,
 * end-of-free-spins, animation, free-spins and end-of-free-spins-popup states, added after the
 * base transitions. Each transition is built from the source state, the root state and the
 * lambda's second argument. The short-win-lines path to free spins uses the free-spins transition
 * type throughout, and the end-of-free-spins path to the popup uses the end-free-spin type
 * throughout.
 */
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game70
{
    public class Game70GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        public Game70GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
			IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }

        protected override void CreateTransitions()
        {
            base.CreateTransitions();
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Stop, EndFreeSpins, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndFreeSpins, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, FreeSpins, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpinsPopup, (t, r) => new StopToEndFreeSpin<TResponse>(t, RootState, r)); 
        }
    }
}
