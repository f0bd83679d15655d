/*
 * From init, enters the scatter state for any response whose IsScatter flag is set.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class InitToScatter<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public InitToScatter(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// No bonus or free-spin check is made, so a response flagged as both scatter and bonus
        /// passes here and also passes InitToBonusRecovery.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.IsScatter;
        }
    }
}
