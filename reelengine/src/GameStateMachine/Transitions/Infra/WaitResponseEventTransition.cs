/*
 * Replaces the base repost logic. On each frame where a pending server response exists, the target
 * state is finished and the transition has fired, the pending response becomes current and the old
 * current becomes previous. A response event is then sent from the root state.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions.Infra
{
    public class WaitResponseEventTransition<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public WaitResponseEventTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {

        }

        protected override void OnUpdate(float time)
        {
            if (ResponseHolder.CurrentServerResponse != null && TargetState.IsFinished() && !IsFinished)
            {
                var response = ResponseHolder.CurrentServerResponse;
                // Clearing the pending slot stops the next frame from sending the same response
                // again.
                ResponseHolder.CurrentServerResponse = default(TResponse);
                ResponseHolder.PreviousResponse = ResponseHolder.CurrentResponse;
                ResponseHolder.CurrentResponse = response;

                RootState.SendEvent(new ResponseEvent<TResponse>(ResponseHolder.CurrentResponse));
            }
        }
    }
}
