/*
 * Transition that fires once every multi-spin round is done during free spins whose event is
 * neither a start nor a finish.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class RespinToFreeSpinTransitionMultigroup<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public RespinToFreeSpinTransitionMultigroup(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalMultiSpinGroup;
            // Any other event value passes, including "added" and unknown strings; the group must
            // still show SpinCounter equal to its group count.
            return CurrentResponse.IsFreeSpins 
                   && CurrentResponse.FreeSpinsInfo.Event != "started"
                   && CurrentResponse.FreeSpinsInfo.Event != "finished"
                   && group != null && group.Groups != null && group.SpinCounter == group.Groups.Count;
        }
    }
}
