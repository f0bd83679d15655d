/*
 * Transition that fires once every multi-spin round is done and the held response reports free
 * spins that have just started or been added.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class RespinToBeginFreeSpinTransitionMultigroup<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public RespinToBeginFreeSpinTransitionMultigroup(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalMultiSpinGroup;
            // Free-spin data is read from the holder's CurrentResponse while the group comes from
            // the event's response; with 3 groups, only SpinCounter 3 matches.
            return CurrentResponse.IsFreeSpins 
                   && (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "added")
                   && group != null && group.Groups != null && group.SpinCounter == group.Groups.Count;
        }
    }
}
