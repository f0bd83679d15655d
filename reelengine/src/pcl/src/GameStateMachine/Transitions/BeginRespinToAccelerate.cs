/*
 * Transition that marks its target accelerate state to skip the network request, then runs the
 * usual repost trigger.
 */
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl.src.GameStateMachine.States;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class BeginRespinToAccelerate<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BeginRespinToAccelerate(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override void OnTrigger(Event e)
        {
            // Targets of any other state type are left untouched, and the transition still
            // triggers.
            AccelerateState<TResponse> targetState = TargetState as AccelerateState<TResponse>;
            if (targetState != null)
            {
                targetState.SkipNetworkRequest = true;
            }

            // The flag is set before base.OnTrigger, because AccelerateState reads it in OnEntered
            // and clears it again in OnExit.
            base.OnTrigger(e);
        }
    }
}
