/*
 * Ends free spins for a real, non-bonus, non-scatter response on either of two branches: the
 * previous response was in unfinished free spins and this one is not, or this response reports a
 * finished free-spins event with a non-Critical ErrorLevel.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
  public class StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse>
    where TResponse : ISpinResponse
  {
    public StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
      : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // The PreviousResponse null check guards the first branch, so with no previous response only
      // the second branch can pass; the Critical check applies to the second branch alone.
      return !re.Response.IsBonus
             && !re.Response.IsScatter
             && !re.Response.IsFakeResponse
            && 
            ((ResponseHolder.PreviousResponse != null
              && PreviousResponse.IsFreeSpins && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished"
              && !re.Response.IsFreeSpins)
            || (re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "finished" && (re.Response.ErrorLevel != ErrorLevel.Critical)));
    }
  }
}
