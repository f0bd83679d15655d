/*
 * Multi-spin counterpart of the respin transition: it tells a target accelerate state to skip its
 * network request before triggering.
 */
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl.src.GameStateMachine.States;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class BeginRespinToAccelerateMultiGroup<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BeginRespinToAccelerateMultiGroup(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override void OnTrigger(Event e)
        {
            // A target that is not an AccelerateState gets no flag, but base.OnTrigger still runs.
            AccelerateState<TResponse> targetState = TargetState as AccelerateState<TResponse>;
            if (targetState != null)
            {
                targetState.SkipNetworkRequest = true;
            }

            // The order matters: the flag has to be in place before the target's OnEntered checks
            // it.
            base.OnTrigger(e);
        }
    }
}
