/*
 * Transition that fires once every multi-spin round is done and the held response reports that
 * free spins have finished.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class RespinToEndFreeSpinTransitionMultigroup<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public RespinToEndFreeSpinTransitionMultigroup(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalMultiSpinGroup;
            // Equality, not less-than, is required: with 2 groups, SpinCounter 1 fails and 2
            // matches. Free-spin fields come from CurrentResponse, not from the event's response.
            return CurrentResponse.IsFreeSpins
                   && CurrentResponse.FreeSpinsInfo.Event == "finished"
                   && group != null && group.Groups != null && group.SpinCounter == group.Groups.Count;
        }
    }
}
