/*
 * Game state machine for this game with two added transitions, both using
 * Game89StopToBeginCollapseState. One goes from Stop into BeginCollapseState, and one goes from
 * EndCollapseState back into BeginCollapseState, so one collapse can be followed by another. The
 * base transitions are created first.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game89
{
    public class Game89GameStateMachine<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        public Game89GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }

        protected override void CreateTransitions()
        {
            base.CreateTransitions();
            this.CreateTransition(Stop, BeginCollapseState, (s, r) => new Game89StopToBeginCollapseState<TResponse>(s, RootState, r));
            // Loops the end of a collapse back to its beginning.
            this.CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new Game89StopToBeginCollapseState<TResponse>(t, RootState, r));
        }
    }
}
