/*
 * Builds the state machine for this game. It keeps every transition the base class creates and
 * adds three more. After the reels stop, the machine goes to ShortWinLines through a second-strike
 * transition. It then moves on to Animation by reposting the event, and from Animation to
 * AutoSpins using the spin parameters taken from the container.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game60
{
    public class Game60GameStateMachine<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        public Game60GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }

        protected override void CreateTransitions()
        {
            // The base transitions are created first, and these three are added on top of them.
            base.CreateTransitions();

            this.CreateTransition(Stop, ShortWinLines, (s, r) => new StopToSecondStrike<TResponse>(s, RootState, r));
            this.CreateTransition(ShortWinLines, Animation, (s,r)=> new RepostEventTransition<TResponse>(s,RootState,r));
            this.CreateTransition(Animation, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, this._container.GetService<ISpinParams>()));
        } 
    }
}
