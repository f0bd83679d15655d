/*
 * From idle, moves to the bonus for any response whose IsBonus flag is set.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class IdleToBonus<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public IdleToBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// Unlike RegularSpinToBeginBonus, neither the error level nor the free-spin flag is
        /// examined here.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.IsBonus;
        }
    }
}
